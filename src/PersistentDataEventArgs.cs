using System;

/// <summary>
/// The arguments of a persistent data event: the key and the value before and after the change.
/// </summary>
public class PersistentDataEventArgs<T> : EventArgs
{
    public string Key { get; private set; }
    public T Previous { get; private set; }
    public T Current { get; private set; }

    public PersistentDataEventArgs(string key, T previous, T current)
    {
        Key = key;
        Previous = previous;
        Current = current;
    }
}
