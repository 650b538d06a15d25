/*
 * Reports through True and False whether replay recording can be used. The static
 * IsReplaySupported holds the test, so other code can run it without a node. In stores its result
 * in the flag.
 */
using UnityEngine;


[NodeCopyright("Copyright 2014 by Sample Games LLC")]
[NodeToolTip("Outputs true or false depending upon whether Everyplay game replay's are supported on the current device.")]
[NodePath("Conditions/Everyplay")]
[FriendlyName("Is Replay Supported?", "Outputs true or false depending upon whether Everyplay game replay's are supported on the current device.")]
public class uScriptCon_IsReplaySupported : uScriptLogic
{
    public bool True { get { return supported; } }
    public bool False { get { return !supported; } }
   
    public void In()
    {
       supported = IsReplaySupported();
    }

   public static bool IsReplaySupported()
   {
      bool supported =
         Everyplay.IsSupported() &&
         Everyplay.IsRecordingSupported() &&
         !Everyplay.IsSingleCoreDevice();

      // All conditions must hold: library support, recording support, a multi-core device, exactly
      // one display and a non-television device. For example, with two displays connected the
      // answer is false.
      return ( supported && ( 1 == UnityEngine.Display.displays.Length ) &&
                            ( !WELTAREXNativeUtilities.IsTelevisionDevice() ) );
   }


    bool supported;
}
