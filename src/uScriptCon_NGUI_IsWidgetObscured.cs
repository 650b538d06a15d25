/*
 * Decides whether a target object is hidden, either off screen or under another collider. It
 * projects the target's center to screen space through the UI camera for its layer. It then
 * raycasts from that point and compares the hit object with the target. The result is exposed
 * through True and False.
 */
using UnityEngine;


[NodeCopyright("Copyright 2014 by Sample Games LLC")]
[NodeToolTip("Outputs true or false depending upon whether the Target Game Object is obscured by another object that is associated with a Collider (such as a UI Widget).")]
[NodePath("Conditions/NGUI Conditions")]
[FriendlyName("Is Widget Obscured?", "Outputs true or false depending upon whether the Target Game Object is obscured by another object that is associated with a Collider (such as a UI Widget).")]
public class uScriptCon_NGUI_IsWidgetObscured : uScriptLogic
{
   bool obscured;


   public bool True { get { return obscured; } }
   public bool False { get { return !obscured; } }


   public void In( [FriendlyName("Target", "The Target Game Object that should contain a UI Widget component and must have an associated Collider.")]
                       GameObject target )
   {
      // Starts as not obscured, so a null target, or a raycast that finds nothing, reports False.
      this.obscured = false;

      if( null != target )
      {
         // When no UI camera is found, this stays at the origin, which passes the on-screen bounds
         // test, so the raycast then runs from the screen corner.
         Vector3 targetPos = Vector3.zero;
         UIWidget widget = target.GetComponent<UIWidget>();
         UICamera cam = UICamera.FindCameraForLayer( target.layer );

         if( ( null != cam ) && ( null != cam.cachedCamera ) )
         {
            // A widget's world center is used when the component exists; otherwise the transform
            // position is used.
            targetPos = cam.cachedCamera.WorldToScreenPoint( ( null == widget )                    ?
                                                              target.transform.position            :
                                                              widget.worldCenter                    );
         }

         // Any point outside the screen counts as obscured, for example x = -5, or y =
         // Screen.height + 1.
         if( ( ( targetPos.x < 0.0f ) || ( targetPos.y < 0.0f ) ) ||
             ( ( targetPos.x > Screen.width ) || ( targetPos.y > Screen.height ) ) )
         {
            this.obscured = true;
         }
         else if( UICamera.Raycast( targetPos ) &&
                  ( null != UICamera.lastHit.collider ) &&
                  ( null != UICamera.lastHit.collider.gameObject ) )
         {
            // Obscured only when the topmost collider belongs to another object; a hit on the
            // target itself gives false.
            this.obscured = ( UICamera.lastHit.collider.gameObject != target );
         }
      }
   }
}
