// Stand-in for the studio's native Android plugin, the device side behind WELTAREXNativeUtilities.
// It is a device that is not a television and whose app badge the plugin can clear; it holds no
// store public key. A test may change what the device reports.
public static class WELTAREXNativePlugin
{
    /// <summary>Whether the device is a television (Android TV, Fire TV).</summary>
    public static bool isTelevision;

    /// <summary>The number on the app's icon badge.</summary>
    public static int badgeCount;

    static WELTAREXNativePlugin()
    {
        UnityEngine.Time.Resetting += () => { isTelevision = false; badgeCount = 0; };
    }

    public static bool IsTelevision() { return isTelevision; }

    public static void ClearBadge() { badgeCount = 0; }

    /// <summary>The store's public key as the device build holds it: none here.</summary>
    public static string GetPublicKey() { return ""; }
}
