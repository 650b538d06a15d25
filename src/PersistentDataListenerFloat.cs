/// <summary>
/// Listener component for float values.
/// </summary>
public class PersistentDataListenerFloat : PersistentDataListenerGeneric<float>
{
}
