/*
 * Action node that loads a PNG through a WWW request. In checks the path, forces a .png extension,
 * starts the request and creates a 1x1 placeholder texture once; the driven DrivenDelay then
 * copies the downloaded image into that texture when the request finishes and frees the request on
 * the following poll. Loaded and Failed read the flags these steps set, and Out is always true.
 */
using System.IO;

using UnityEngine;

[NodeCopyright("Copyright 2014 by Example Studio")]
[NodeToolTip("Attempts to load a Texture2D from disk as a PNG at a specified path.")]
[NodePath("Actions/Texture")]
[FriendlyName("Load Texture", "Attempts to load a Texture2D from disk as a PNG at a specified path.")]
public class uScriptAct_LoadTexture2DFromPNG : uScriptLogic
{
    /// <summary>
    /// At most one request exists at a time; In starts another only when this is null or done.
    /// </summary>
    private WWW loader = null;

    private bool startedLoading = false;
    private bool completedLoading = false;
    private bool failedToLoad = false;

    /// <summary>
    /// Reused across loads once created; images load into it rather than a new texture, and it is
    /// cleared on error or disable.
    /// </summary>
    private Texture2D loadedTexture = null;

    private bool shouldCompress = false;

    public bool Out
    {
        get
        {
            return true;
        }
    }

    public bool Loaded
    {
        get
        {
            // True only after a load finished without error; the poll that frees the request
            // clears startedLoading, so Loaded turns false again then.
            return (startedLoading && completedLoading && !failedToLoad);
        }
    }

    public bool Failed
    {
        get
        {
            return failedToLoad;
        }
    }

    public void In([FriendlyName("Path", "The URL style path (including file name) to the location of the Texture2D as a PNG. Local files be prefixed with 'file://' and remote files should prefixed with 'http://' or 'https://'")] string loadPath,
                   [FriendlyName("Texture", "The Texture2D that was loaded from disk.")] out Texture2D texture,
                   [SocketState(false, false)][FriendlyName("Compress", "If true then compress the resulting Texture2D.")] bool compress,
                   [SocketState(false, false)][FriendlyName("Mip Map", "If true then enable Mip Mapping on the resulting Texture2D.")] bool mipMap)
    {
        texture = null;
        failedToLoad = false;

        shouldCompress = compress;

        if (string.IsNullOrEmpty(loadPath))
        {
            return;
        }

        // A call while a request is still running only resets Failed, the texture output and the
        // compress option.
        if( loader == null || loader.isDone)
        {
            // ChangeExtension replaces any extension, e.g. images/pic.jpg becomes images/pic.png,
            // and appends .png when there is none.
            loadPath = Path.ChangeExtension(loadPath, ".png");

            // A finished request not yet freed by the driven update is freed before the new one.
            if (loader != null)
            {
                loader.Dispose();
            }
            loader = new WWW(loadPath);
            completedLoading = false;
            startedLoading = string.IsNullOrEmpty(loader.error);
            if (!startedLoading)
            {
                failedToLoad = true;
            }
            else if (loadedTexture == null)
            {
                // mipMap matters only when the texture is first created; later loads reuse it and
                // ignore this argument.
                loadedTexture = new Texture2D(1, 1, TextureFormat.ARGB32, mipMap);
            }
        }
    }

    [Driven]
    public bool DrivenDelay(out Texture2D texture)
    {
        // True on polls while the request runs and on the poll that finishes it; false on error,
        // after completion and with no request.
        bool returnValue = false;

        if (loader != null)
        {
            if (startedLoading && !completedLoading)
            {
                if (!string.IsNullOrEmpty(loader.error))
                {
                    loadedTexture = null;
                    completedLoading = true;
                    failedToLoad = true;
                }
                else if (loader.isDone)
                {
                    if (loadedTexture != null)
                    {
                        loader.LoadImageIntoTexture(loadedTexture);
                        if (shouldCompress)
                        {
                            loadedTexture.Compress(true);
                        }
                    }

                    completedLoading = true;
                    returnValue = true;
                }
                else
                {
                    returnValue = startedLoading;
                }
            }
            else if (completedLoading)
            {
                loader.Dispose();
                loader = null;
                startedLoading = false;
            }
        }

        // Once completed, the texture keeps being output on later polls; after an error it is null
        // because the field was cleared.
        texture = (completedLoading) ? loadedTexture : null;

        return returnValue;
    }

    public void OnDisable()
    {
        // Frees and drops the in-flight request, and resets all flags so the node starts fresh
        // when enabled again.
        if (loader != null)
        {
            loader.Dispose();
        }
        loader = null;

        loadedTexture = null;
        startedLoading = completedLoading = failedToLoad = false;
    }
}
