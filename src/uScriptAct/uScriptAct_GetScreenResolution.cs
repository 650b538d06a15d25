/*
 * Action node that copies the current screen width, height and refresh rate into out sockets on
 * each In call; Out always returns true, so flow continues unconditionally.
 */
using UnityEngine;

namespace uScriptAct
{
    //! System node that returns Screen information.
    [NodeCopyright("Copyright 2013 by Example Studio")]
    [NodeToolTip("Returns screen width and height as defined by Unity's Resolution object.")]
    [FriendlyName("Get Screen Resolution", "Returns screen width and height as defined by Unity's Resolution object.")]
    [NodePath("Actions/Rendering")]
    public class uScriptAct_GetScreenResolution : uScriptLogic
    {
        public bool Out
        {
            get
            {
                return true;
            }
        }


        public void In([FriendlyName("Screen Width", "The screen's current width in pixels.")] out int width,
                       [FriendlyName("Screen Height", "The screen's current height in pixels.")] out int height,
                       [SocketState(false, false)][FriendlyName("Refresh Rate", "The screen's current refresh rate.")] out int refreshRate  )
        {
            width = UnityEngine.Screen.width;
            height = UnityEngine.Screen.height;
            // Refresh rate comes from Screen.currentResolution, which describes the display mode,
            // while width and height come from Screen itself, so in a window the two can differ.
            refreshRate = UnityEngine.Screen.currentResolution.refreshRate;
        }
    }
}
