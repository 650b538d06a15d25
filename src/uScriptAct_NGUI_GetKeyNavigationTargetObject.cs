using System;
using UnityEngine;

/// <summary>
/// Each Get method reads one direction from the target's UIKeyNavigation and sets Has Target or No
/// Target.
/// </summary>
[NodeToolTip("Get the navigation target Game Object in a given direction for a NGUI Key Navigation component.")]
[FriendlyNameAttribute("Get Navigation Targets", "Get the navigation target Game Object in a given direction for a NGUI Key Navigation component.")]
[NodePath("Actions/NGUI Actions")]
[NodeCopyright("Copyright 2016 by Example Studio")]
public class uScriptAct_NGUI_GetKeyNavigationTargetObject: uScriptLogic
{
   /// <summary>
   /// Shared by all four Get methods, so it only reflects the most recent call.
   /// </summary>
   private bool hasTarget = false;



   #region Properties

   public bool Out
   {
      get { return true; }
   }

   ///<summary>
   ///Out if a target was found by the Get method.
   ///</summary>
   [FriendlyNameAttribute("Has Target")]
   public bool HasTarget
   {
      get { return hasTarget; }
   }

   ///<summary>
   ///Out if a target was not found by the Get method.
   ///</summary>
   [FriendlyNameAttribute("No Target")]
   public bool NoTarget
   {
      get { return !hasTarget; }
   }

   #endregion

   #region Methods

   ///<param name="target">The target Game Object that must contain a UI Key Navigation component.</param>
   ///<param name="navTarget">The Game Object target that results from this navigation applied to the Target Game Object.</param>
   [FriendlyNameAttribute("Get Left")]
   public void GetLeft([FriendlyNameAttribute("Target", "The target Game Object that must contain a UI Key Navigation component.")] UnityEngine.GameObject target, [FriendlyNameAttribute("Navigation Target", "The Game Object target that results from this navigation applied to the Target Game Object.")] out UnityEngine.GameObject navTarget)
   {
      // Outputs are reset first, so a null target or a missing component yields No Target and a
      // null result, not the previous call's answer.
      navTarget = null;
      hasTarget = false;
      if(target == null)
         return;

      // GetComponent looks only at the target object itself, so a component on a child is not
      // found.
      UIKeyNavigation keyNavComp = target.GetComponent<UIKeyNavigation>();
      if(keyNavComp == null)
         return;

      navTarget         = keyNavComp.GetLeft();

      // A component with no neighbour in this direction also ends in No Target.
      hasTarget = (navTarget != null);
   }

   ///<param name="target">The target Game Object that must contain a UI Key Navigation component.</param>
   ///<param name="navTarget">The Game Object target that results from this navigation applied to the Target Game Object.</param>
   [FriendlyNameAttribute("Get Right")]
   public void GetRight([FriendlyNameAttribute("Target", "The target Game Object that must contain a UI Key Navigation component.")] UnityEngine.GameObject target, [FriendlyNameAttribute("Navigation Target", "The Game Object target that results from this navigation applied to the Target Game Object.")] out UnityEngine.GameObject navTarget)
   {
      // Same reset as Get Left, so an early return never carries over an old target.
      navTarget = null;
      hasTarget = false;
      if(target == null)
         return;

      UIKeyNavigation keyNavComp = target.GetComponent<UIKeyNavigation>();
      if(keyNavComp == null)
         return;

      navTarget         = keyNavComp.GetRight();

      hasTarget = (navTarget != null);
   }

   ///<param name="target">The target Game Object that must contain a UI Key Navigation component.</param>
   ///<param name="navTarget">The Game Object target that results from this navigation applied to the Target Game Object.</param>
   [FriendlyNameAttribute("Get Up")]
   public void GetUp([FriendlyNameAttribute("Target", "The target Game Object that must contain a UI Key Navigation component.")] UnityEngine.GameObject target, [FriendlyNameAttribute("Navigation Target", "The Game Object target that results from this navigation applied to the Target Game Object.")] out UnityEngine.GameObject navTarget)
   {
      // Same reset as Get Left, so an early return never carries over an old target.
      navTarget = null;
      hasTarget = false;
      if(target == null)
         return;

      UIKeyNavigation keyNavComp = target.GetComponent<UIKeyNavigation>();
      if(keyNavComp == null)
         return;

      navTarget         = keyNavComp.GetUp();

      hasTarget = (navTarget != null);
   }

   ///<param name="target">The target Game Object that must contain a UI Key Navigation component.</param>
   ///<param name="navTarget">The Game Object target that results from this navigation applied to the Target Game Object.</param>
   [FriendlyNameAttribute("Get Down")]
   public void GetDown([FriendlyNameAttribute("Target", "The target Game Object that must contain a UI Key Navigation component.")] UnityEngine.GameObject target, [FriendlyNameAttribute("Navigation Target", "The Game Object target that results from this navigation applied to the Target Game Object.")] out UnityEngine.GameObject navTarget)
   {
      // Same reset as Get Left, so an early return never carries over an old target.
      navTarget = null;
      hasTarget = false;
      if(target == null)
         return;

      UIKeyNavigation keyNavComp = target.GetComponent<UIKeyNavigation>();
      if(keyNavComp == null)
         return;

      navTarget         = keyNavComp.GetDown();

      hasTarget = (navTarget != null);
   }

   #endregion
}
