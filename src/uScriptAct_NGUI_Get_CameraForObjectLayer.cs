using System;
using UnityEngine;

[NodeToolTip("Used to get the NGUI UICamera object associated with a Target Game Object's layer.")]
[FriendlyNameAttribute("Get Camera For Object Layer", "Used to get the NGUI UICamera object associated with a Target Game Object's layer.")]
[NodePath("Actions/NGUI Actions")]
[NodeCopyright("Copyright 2013 by Example Studio")]
public class uScriptAct_NGUI_Get_CameraForObjectLayer: uScriptLogic
{
   #region Properties

   public bool Out
   {
      get { return true; }
   }

   #endregion



   #region Methods

   ///<param name="target">The Target Game Object. Its layer will be used to find a camera.</param>
   ///<param name="cameraObj">The camera associated with the Target Game Object's layer.</param>
   ///<param name="cameraTransform">The Transform of Game Object containing the camera associated with the Target Game Object's layer.</param>
   ///<param name="cameraComp">The Camera component associated with the Target Game Object's layer.</param>
   public void In([FriendlyNameAttribute("Target", "The Target Game Object. Its layer will be used to find a camera.")] GameObject target, 
                  [FriendlyNameAttribute("Camera", "The camera associated with the Target Game Object's layer.")] out GameObject cameraObj,
                  [FriendlyNameAttribute("Camera Transform", "The Transform of Game Object containing the camera associated with the Target Game Object's layer."), SocketState(false, false)] out Transform cameraTransform,
                  [FriendlyNameAttribute("Camera Component", "The Camera component associated with the Target Game Object's layer."), SocketState(false, false)] out Camera cameraComp)
   {
      // All three outputs start null, so a null target or a layer with no UICamera gives nulls
      // throughout.
      cameraObj         = null;
      cameraTransform   = null;
      cameraComp        = null;

      if(target == null)
         return;

      // The lookup uses only the target's layer, not its place in the hierarchy.
      UICamera camera   = UICamera.FindCameraForLayer(target.layer);

      if(camera == null)
         return;

      cameraObj         = camera.gameObject;
      cameraTransform   = camera.transform;
      // The cached Camera component of the same UICamera, so all three outputs refer to one camera
      // object.
      cameraComp        = camera.cachedCamera;
   }

   #endregion
}
