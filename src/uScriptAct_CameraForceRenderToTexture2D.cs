/*
 * Renders a camera once into a render texture and copies the pixels into a new Texture2D output.
 * The target comes from the supplied Render Texture or, failing that, from the camera's existing
 * target. Both the camera's targetTexture and the global RenderTexture.active are saved first and
 * restored afterwards. The output stays null if there is no object, no Camera component or no
 * render target.
 */
using System;
using System.Xml.Serialization;



using UnityEngine;

using uScriptConditional = System.Boolean;









//~ [uScript Node]
[NodeToolTip("Triggers the Target Camera to immediately render into a Texture2D. Optionally specified a Render Texture as the Camera's Render Target.")]
[FriendlyNameAttribute("Force Render To Texture", "Triggers the Target Camera to immediately render into a Texture2D. Optionally specified a Render Texture as the Camera's Render Target.")]
[NodePath("Actions/Camera")]
[NodeCopyright("Copyright 2014 by Bluepeak Interactive LLC")]
public class uScriptAct_CameraForceRenderToTexture2D : uScriptLogic
{

   public bool Out { get { return true; } }


   public void In(	[FriendlyNameAttribute("Target", "The Target Game Object that must contain a Camera component.")]
               UnityEngine.GameObject cameraObject
			 , [SocketStateAttribute(false, false)]
               [FriendlyNameAttribute("Render Texture", "The optional Render Texture to be rendered to by the Target Camera.")]
               RenderTexture renderTex
             ,
			   [FriendlyNameAttribute("Result Texture", "The contents of the Camera's Render Target as a Texture2D after the rendering of the Target Camera.")]
               out Texture2D outputTex)
   {
      // Null is the result for every early exit, so a caller can tell that no texture was
      // produced.
      outputTex = null;

      if (cameraObject == null)   // degenerate case bypass
         return;

      Camera cameraComponent = cameraObject.GetComponent<Camera>();
      if (cameraComponent == null)
      {
         return;
      }

      RenderTexture originalCameraTex = cameraComponent.targetTexture;
      // The global active render texture is saved because ReadPixels below reads from it. It is
      // restored at the end.
      RenderTexture originalRT = RenderTexture.active;

      if (renderTex != null)
         cameraComponent.targetTexture = renderTex;

      // This is reached only when no texture was passed and the camera has no target of its own.
      // Nothing has been changed yet, so no state needs restoring before returning.
      if (cameraComponent.targetTexture == null)   // degenerate case bypass
         return;

      cameraComponent.Render();

      RenderTexture.active = cameraComponent.targetTexture;

      // A new ARGB32 texture without mipmaps, sized to the camera's pixel dimensions. Every
      // successful call allocates a fresh one.
      outputTex = new Texture2D(Mathf.RoundToInt(cameraComponent.pixelWidth), Mathf.RoundToInt(cameraComponent.pixelHeight), TextureFormat.ARGB32, false);
      // The camera's target is restored before reading. ReadPixels still reads the rendered image
      // because RenderTexture.active keeps pointing at it.
      cameraComponent.targetTexture = originalCameraTex;
      outputTex.ReadPixels(new Rect(0, 0, outputTex.width, outputTex.height), 0, 0, false);
      // ReadPixels fills only the CPU-side copy. Apply uploads it to the GPU, and false skips
      // mipmap generation.
      outputTex.Apply(false);

      // Puts back whatever render texture was active before this node ran.
      RenderTexture.active = originalRT;
   }
}
