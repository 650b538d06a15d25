using System;

/// <summary>
/// Receives what the native share sheet reports: each share the user finished or dismissed is
/// raised once, as Completed or Cancelled, with the share target chosen ("" when none).
/// </summary>
public class SocialSharingInterface : SingletonMonoBehavior<SocialSharingInterface>
{
    public event Action<string> ShareInterfaceActionCancelled;
    public event Action<string> ShareInterfaceActionCompleted;

    public void OnShareInterfaceActionCompleted(string shareActivity)
    {
        if(ShareInterfaceActionCompleted != null)
        {
            ShareInterfaceActionCompleted(shareActivity);
        }
    }

    public void OnShareInterfaceActionCancelled(string shareActivity)
    {
        if(ShareInterfaceActionCancelled != null)
        {
            ShareInterfaceActionCancelled(shareActivity);
        }
    }
}
