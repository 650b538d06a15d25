/// <summary>
/// Listener component for long values (times).
/// </summary>
public class PersistentDataListenerLong : PersistentDataListenerGeneric<long>
{
}
