/// <summary>
/// Listener component for string values.
/// </summary>
public class PersistentDataListenerString : PersistentDataListenerGeneric<string>
{
}
