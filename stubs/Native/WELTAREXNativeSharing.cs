// Stands in for the sharing side of the studio's native plugin, behind
// WELTAREXNativeSocialSharingInterface: the device's share sheet and its Facebook and Twitter
// posting, all unavailable until a test turns them on. An open sheet stays on screen until the
// user (a test) shares or dismisses it; the plugin then reports that once.
using System;
using UnityEngine;

public static class WELTAREXNativeSharing
{
    public static bool shareSheetAvailable, facebookAvailable, twitterAvailable;

    /// <summary>What the open sheet holds; null when no sheet is open.</summary>
    public static string sheetText;

    static Action<bool, string> report;

    static WELTAREXNativeSharing()
    {
        Time.Resetting += () =>
        {
            shareSheetAvailable = facebookAvailable = twitterAvailable = false;
            sheetText = null;
            report = null;
        };
    }

    public static bool CanOpenShareSheet() { return shareSheetAvailable; }

    public static bool CanPostToFacebook() { return facebookAvailable; }

    public static bool CanPostToTwitter() { return twitterAvailable; }

    /// <summary>Opens the sheet; onClosed(shared, activity) is called when the user closes it.</summary>
    public static void OpenShareSheet(string text, string url, string imagePath, Action<bool, string> onClosed)
    {
        if (!shareSheetAvailable)
        {
            return;
        }
        sheetText = text;
        report = onClosed;
    }

    /// <summary>The user closes the open sheet, having shared through the given activity or not.</summary>
    public static void CloseShareSheet(bool shared, string activity)
    {
        Action<bool, string> closed = report;
        report = null;
        sheetText = null;
        if (closed != null)
        {
            closed(shared, activity);
        }
    }
}
