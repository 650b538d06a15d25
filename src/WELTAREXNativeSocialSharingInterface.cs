/// <summary>
/// The game's bridge to the studio's native plugin for sharing: the platform's share sheet, and
/// whether it can post to Facebook or Twitter. What the sheet reports goes to the scene's
/// SocialSharingInterface.
/// </summary>
public static class WELTAREXNativeSocialSharingInterface
{
    public static bool CanOpenShareInterface()
    {
        return WELTAREXNativeSharing.CanOpenShareSheet();
    }

    public static bool CanPostToFacebook()
    {
        return WELTAREXNativeSharing.CanPostToFacebook();
    }

    public static bool CanPostToTwitter()
    {
        return WELTAREXNativeSharing.CanPostToTwitter();
    }

    /// <summary>
    /// Opens the share sheet with the text, the URL and the image at the path.
    /// </summary>
    public static void OpenShareInterface(string postText, string postURL, string postImagePath)
    {
        WELTAREXNativeSharing.OpenShareSheet(postText, postURL, postImagePath, OnShareSheetClosed);
    }

    static void OnShareSheetClosed(bool shared, string shareActivity)
    {
        // Like a native message, it reaches the receiver only if the scene holds one.
        SocialSharingInterface receiver = SingletonMonoBehavior<SocialSharingInterface>.Instance;
        if(receiver == null)
        {
            return;
        }
        if(shared)
        {
            receiver.OnShareInterfaceActionCompleted(shareActivity);
        }
        else
        {
            receiver.OnShareInterfaceActionCancelled(shareActivity);
        }
    }
}
