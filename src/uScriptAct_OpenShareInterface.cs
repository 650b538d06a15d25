/*
 * Action node that opens the native sharing interface with a message, URL and image path, then
 * reports through its Cancelled and Completed events whether the user cancelled or completed the
 * share. In attaches two handlers to the SocialSharingInterface singleton before opening the
 * interface, and the subscribed flag records that they are attached. Whichever handler runs first
 * raises its event if the owner is active, then detaches both handlers. SetParent must supply the
 * owner, or neither event is raised.
 */
using System;

using UnityEngine;
using UnityEngine.Serialization;
using Object = UnityEngine.Object;

[NodeCopyright("Copyright 2015 by Example Games Inc")]
[NodePath("Actions/Social")]
[FriendlyNameAttribute("Open Share Interface", "Opens the platform specific, multi-purpose Sharing Interface.")]
[NodeToolTip("Opens the platform specific, multi-purpose Sharing Interface.")]
public class uScriptAct_OpenShareInterface : uScriptLogic
{
    public uScriptAct_OpenShareInterface()
    {
    }

    public bool Out
    {
        get
        {
            return true;
        }
    }
    
    /// <summary>
    /// Set only by SetParent. The handlers raise events only while this object is non-null and
    /// active in the hierarchy.
    /// </summary>
    private GameObject owner;
    /// <summary>
    /// True from a successful In until the next unsubscribe. It guards removal so handlers are only
    /// detached after they were added.
    /// </summary>
    private bool subscribed;
    
    [FriendlyName("Cancelled")]
    public event uScriptEventHandler Cancelled;
    
    [FriendlyName("Completed")]
    public event uScriptEventHandler Completed;
    
        public void In([FriendlyNameAttribute("Message", "The default message to be displayed in the share interface for the post.")] string postText, [FriendlyNameAttribute("URL", "The URL to be embedded in the social post authored with the share interface.")] string postURL, [FriendlyNameAttribute("Image Path", "A path the a locally saved image that will be embedded in the post authored by the share interface if defined.")] string postImagePath)
        {
            // When the platform reports that the interface cannot be opened, nothing is subscribed
            // and neither event fires for this call.
            if (WELTAREXNativeSocialSharingInterface.CanOpenShareInterface()) 
            {
                // Handlers left from a share still pending are removed first, so they are added once.
                UnsubscribeToSharingEvents();
                SingletonMonoBehavior<SocialSharingInterface>.Instance.ShareInterfaceActionCancelled                += HandleShareInterfaceActionCancelled;
                SingletonMonoBehavior<SocialSharingInterface>.Instance.ShareInterfaceActionCompleted                += HandleShareInterfaceActionCompleted;
                WELTAREXNativeSocialSharingInterface.OpenShareInterface(postText, postURL, postImagePath);
                subscribed = true;
            }
        
        }

    public override void SetParent(GameObject parent) 
    {
        owner = parent;
    }
    
    public void OnDisable()
    {
        UnsubscribeToSharingEvents();
    }
    
    void UnsubscribeToSharingEvents()
    {
        // Detaching is skipped when the singleton no longer exists or nothing was subscribed, but
        // the flag is cleared in every case.
        if(SingletonMonoBehavior<SocialSharingInterface>.InstanceExists && subscribed)
        {
            SingletonMonoBehavior<SocialSharingInterface>.Instance.ShareInterfaceActionCancelled                -= HandleShareInterfaceActionCancelled;
            SingletonMonoBehavior<SocialSharingInterface>.Instance.ShareInterfaceActionCompleted                -= HandleShareInterfaceActionCompleted;
        }
        subscribed = false;
    }

    void HandleShareInterfaceActionCancelled(string shareActivity)
    {
        if (owner != null && owner.activeInHierarchy)
        {
            if (Cancelled != null)
            Cancelled(this, EventArgs.Empty);
        }
        
        UnsubscribeToSharingEvents();
    }
    
    void HandleShareInterfaceActionCompleted(string shareActivity)
    {
        if (owner != null && owner.activeInHierarchy)
        {
            if (Completed!= null)
            Completed(this, EventArgs.Empty);
        }
        
        UnsubscribeToSharingEvents();
    }
    
    public delegate void uScriptEventHandler(object sender, System.EventArgs args);
}
