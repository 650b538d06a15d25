using System;
using UnityEngine;
using UnityEngine.SceneManagement;

[NodeCopyright("Copyright 2014 by Example Studio")]
[NodeToolTip("Loads a level asynchronously by its scene name.")]
[NodePath("Actions/Level")]
[FriendlyName("Load Level Async", "Loads a level asynchronously by its scene name.")]
public class uScriptAct_LoadLevelAsync : uScriptLogic
{
    /// <summary>
    /// Out is true only from the In call until the first driven update, so it fires once per
    /// request.
    /// </summary>
    private bool immediateOut = false;

    private bool levelLoading = false;
    private bool levelLoadingFinished = false;
    private AsyncOperation asyncLoadOp = null;

    public bool Out
    {
        get
        {
            return immediateOut;
        }
    }

    public bool Loaded
    {
        get
        {
            return levelLoadingFinished;
        }
    }

    public void In([FriendlyName("Level Name", "The level to load (make sure it's been added to Unity through File->Build Settings...).")] string name,
                    [DefaultValue(false)][SocketState(false, false)][FriendlyName("Load Additively", "Should the level to load be loaded without destroying all objects in the currently loaded level?")] bool additive,
                   [FriendlyName("Loading Progress", "The current progress towards completing the level load.")] out float progress)
    {
        // Clears the state of any earlier load so that Loaded fires again for this new request.
        levelLoading = levelLoadingFinished = false;
        progress = 0f;

        asyncLoadOp = null;
        if (additive)
        {
            asyncLoadOp = SceneManager.LoadSceneAsync(name, LoadSceneMode.Additive);
        }
        else
        {
            asyncLoadOp = SceneManager.LoadSceneAsync(name, LoadSceneMode.Single);
        }

        // This is to handle the case where the level is not found and the async operation can't be started
        levelLoading = (asyncLoadOp != null);

        // The progress output here is always 0. The live progress comes from DrivenUpdate.
        immediateOut = true;
    }

    [Driven]
    public bool DrivenUpdate(out float progress)
    {
        immediateOut = false;

        // A null operation counts as finished, with progress 1. This makes a load that failed to
        // start still end with Loaded firing.
        levelLoading = asyncLoadOp != null ? !asyncLoadOp.isDone : false;
        progress = (asyncLoadOp != null) ? asyncLoadOp.progress : 1f;

        // Finishing is marked once. Returning true keeps the driver running for this final update
        // so the Loaded output is seen.
        if (!levelLoading && !levelLoadingFinished)
        {
            asyncLoadOp = null;
            levelLoadingFinished = true;

            // We used to stop the driver here, but that causes activations from another link to never be netered into the node, causing a level load to never happen on the second try.
            return true;
        }

        return levelLoading;
    }

    /// <summary>
    /// Clears the state so a disabled node does not report a stale load when it is enabled again.
    /// </summary>
    public void OnDisable()
    {
        immediateOut = false;

        levelLoading = levelLoadingFinished = false;

        asyncLoadOp = null;
    }

}
