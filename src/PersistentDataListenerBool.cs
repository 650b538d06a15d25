/// <summary>
/// Listener component for bool values.
/// </summary>
public class PersistentDataListenerBool : PersistentDataListenerGeneric<bool>
{
}
