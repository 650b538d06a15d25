/*
 * Rescales a pixel value from the device's screen DPI to a 96 DPI reference by multiplying by 96 /
 * dpi. Out is always true.
 */
using UnityEngine;

[NodeToolTip("Adjusts a specified pixel value by the current device's screen DPI.")]
[FriendlyNameAttribute("Adjust Pixel Value by DPI", "Adjusts a specified pixel value by the current device's screen DPI.")]
[NodePath("Actions/NGUI Actions")]
[NodeCopyright("Copyright 2014 by Example Studio")]
public class uScriptAct_NGUI_AdjustPixelValueByDPI: uScriptLogic
{
   #region Properties

   public bool Out
   {
      get { return true; }
   }

   #endregion
   

   #region Methods
   
   ///<param name="pixelValue">The pixel value to adjust.</param>
   ///<param name="adjustedValue">The the pixel Value after being adjusted by the current device's screen DPI.</param>
   public void In([FriendlyNameAttribute("Value", "The pixel value to adjust.")] float pixelValue,
                  [FriendlyNameAttribute("Adjusted Value", "The the pixel Value after being adjusted by the current device's screen DPI.")] out float adjustedValue)
   {
      float dpi         = UnityEngine.Screen.dpi;
      RuntimePlatform p = UnityEngine.Application.platform;

      // Screen.dpi returns 0 when Unity cannot determine it, so a fallback avoids division by
      // zero: 160 on iPhone and Android, 96 elsewhere. For example, 48 pixels on a 320 DPI screen
      // becomes 48 * 96 / 320 = 14.4, while on a desktop with unknown DPI it stays 48.
      if(dpi == 0.0f)
         dpi = (p == RuntimePlatform.IPhonePlayer || p == RuntimePlatform.Android) ? 160.0f : 96.0f;

      adjustedValue = pixelValue * (96.0f / dpi);
   }
   
   #endregion
}
