/*
 * Action node that plays an AudioSource on a target GameObject, optionally swapping in a different
 * clip first, and raises Finished when playback ends. Play and Stop share a cached target and
 * component, so repeated calls on the same object skip GetComponent. While the playing flag is
 * set, Update polls the cached source and fires Finished once when it stops. Stop on the cached
 * target and OnDisable clear the flag.
 */
using System;
using UnityEngine;
using UnityEngine.Serialization;

[NodeToolTip("Plays the specified Audio Clip on the Target Game Object.")]
[FriendlyNameAttribute("Play AudioSource (Single)", "Plays the specified Audio Source on the Target Game Object. Playing the AudioSource will immediately replace any existing sound playing from it.\n\nNOTE: To use this node, you must have already setup an Audio Source component on the Target Game Object.")]
[NodePath("Actions/Audio")]
[NodeCopyright("Copyright 2015 by Example Games Inc")]
public class uScriptAct_PlayAudioSourceSingleArgument : uScriptLogic
{
    /// <summary>
    /// Last target that had an AudioSource. Play and Stop compare against it by reference so they
    /// can reuse cachedComp.
    /// </summary>
    private GameObject                   cachedObj;
    private AudioSource                 cachedComp;
    /// <summary>
    /// Set by Play. It is cleared by Update when playback ends, by Stop on the cached target, or by
    /// OnDisable, and Finished only fires while it is set.
    /// </summary>
    private bool                        playing;
    
    public uScriptAct_PlayAudioSourceSingleArgument()
    {
    }
    
    public bool Out
    {
        get
        {
            return true;
        }
    }
    
    public event System.EventHandler Finished;
    
    public void Play(
        [FriendlyNameAttribute("Target", "The Game Object to emit the sound from.")] GameObject target,
        [RequiresLink][FriendlyNameAttribute("Audio Clip", "(optional) You can specify an AudioClip to play instead of the default Audio Clip assigned to the Target's Audio Source component.")] AudioClip audioClip)
    {
        if (target == null)
        {
            return;
        }
        
        AudioSource audioSource = (target == cachedObj) ? cachedComp : target.GetComponent<AudioSource>();
        if (audioSource == null)
        {
            return;
        }
        
        cachedObj = target;
		cachedComp = audioSource;

        // A null clip keeps whatever clip the AudioSource already has. A non-null clip stays
        // assigned to that component after playback.
        if (audioClip != null)
            cachedComp.clip = audioClip;
        
        cachedComp.Play();
        playing = true;
    }
    
    public void Stop(
        [FriendlyNameAttribute("Target", "The Game Object to emit the sound from. ")] GameObject target,
        [RequiresLink][FriendlyNameAttribute("Audio Clip", "(optional) You can specify an AudioClip to play instead of the default Audio Clip assigned to the Target's Audio Source component.")] AudioClip audioClip)
    {
        if (target == null)
        {
            return;
        }
        
        AudioSource audioSource = (target == cachedObj) ? cachedComp : target.GetComponent<AudioSource>();
        if (audioSource == null)
        {
            return;
        }
        
        audioSource.Stop();
        
        // Stopping an object other than the one last played leaves the flag set, so Update still
        // watches the cached source.
        if(target == cachedObj)
            playing = false;
    }
    
    public void Update()
    {
        if (cachedComp != null && playing)
        {
            if (cachedComp.isPlaying == false)
            {
                playing = false;
                
                // Fire event to any listeners.
                if (Finished != null)
                {
                    Finished(this, System.EventArgs.Empty);
                }
            }
        }
    }
    
    public void OnDisable()
    {
        playing = false;
    }
}
