using UnityEngine;

/// <summary>
/// The one place the graphs ask which platform the player runs on.
/// </summary>
public static class RuntimePlatformHelper
{
    public static RuntimePlatform GetRuntimePlatform()
    {
        return Application.platform;
    }
}
