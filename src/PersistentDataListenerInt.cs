/// <summary>
/// Listener component for int values.
/// </summary>
public class PersistentDataListenerInt : PersistentDataListenerGeneric<int>
{
}
