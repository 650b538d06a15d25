/*
 * Makes the Camera on a GameObject render once, right away. If a Render Texture is supplied, it is
 * set as the camera's target only for that render. A missing object or a missing Camera component
 * returns without doing anything, and Out still reports true.
 */
using System;
using System.Xml.Serialization;



using UnityEngine;

using uScriptConditional = System.Boolean;









//~ [uScript Node]
[NodeToolTip("Triggers the Target Camera to immediately render. Optionally specified a Render Texture for the Target Camera's Render Target.")]
[FriendlyNameAttribute("Force Render", "Triggers the Target Camera to immediately render. Optionally specified a Render Texture for the Target Camera's Render Target.")]
[NodePath("Actions/Camera")]
[NodeCopyright("Copyright 2014 by Bluepeak Interactive LLC")]
public class uScriptAct_CameraForceRender : uScriptLogic
{

   public bool Out { get { return true; } }


   public void In(	[FriendlyNameAttribute("Target", "The Target Game Object that must contain a Camera component.")]
               UnityEngine.GameObject cameraObject
			 , [SocketStateAttribute(false, false)]
               [FriendlyNameAttribute("Render Texture", "The optional Render Texture to be rendered to by the Target Camera.")]
               RenderTexture renderTex)
   {
      if (cameraObject == null)   // degenerate case bypass
         return;

      Camera cameraComponent = cameraObject.GetComponent<Camera>();

      if (cameraComponent == null)
      {
         return;
      }

      // Saved so the camera's own target can be put back after the one-off render, whether or not
      // a texture was supplied.
      RenderTexture originalTex = cameraComponent.targetTexture;

      // With no texture given, the camera renders into whatever target it already has, which may
      // be the screen.
      if (renderTex != null)
         cameraComponent.targetTexture = renderTex;

      cameraComponent.Render();

      // Restoring here means the supplied texture never stays attached to the camera after this
      // call.
      cameraComponent.targetTexture = originalTex;
   }
}
