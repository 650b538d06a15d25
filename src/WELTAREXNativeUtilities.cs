/// <summary>
/// The game's bridge to the studio's native plugin: device facts and platform services.
/// </summary>
public static class WELTAREXNativeUtilities
{
    /// <summary>True on TV-class devices, where ads and some services are left out.</summary>
    public static bool IsTelevisionDevice()
    {
        return WELTAREXNativePlugin.IsTelevision();
    }

    /// <summary>The store's public key for this platform, as the native build holds it.</summary>
    public static string GetPlatformPublicKey()
    {
        return WELTAREXNativePlugin.GetPublicKey();
    }

    public static void ClearApplicationBadge()
    {
        WELTAREXNativePlugin.ClearBadge();
    }
}
