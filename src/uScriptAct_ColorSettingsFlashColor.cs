/*
 * Starts or stops a color flash on the ColorSettings component of one GameObject. The Start input
 * (In) forwards the flash color, on and off intervals, transition times and flags to
 * StartColorFlash. Stop has the same parameter list and calls StopColorFlash. Both inputs return
 * without effect when the target is null or lacks the component. Out always returns true, so
 * neither input reports whether a component was found.
 */
using System;
using System.Linq;
using System.Xml.Serialization;
using System.ComponentModel;



using UnityEngine;



using uScriptConditional = System.Boolean;









//~ [uScript Node]
[NodeToolTip("Starts or stops the flashing of color by a Color Settings instance.")]
[FriendlyNameAttribute("Flash Color", "Starts or stops the flashing of color by a Color Settings instance.")]
[NodePath("Actions/Color Settings")]
[NodeCopyright("Copyright 2013 by Bluepeak Interactive LLC")]
public class uScriptAct_ColorSettingsFlashColor : uScriptLogic
{
   /// <summary>
   /// Always true. Start and Stop leave through this same exit.
   /// </summary>
   public bool Out { get { return true; } }

   /// <summary>
   /// Transition On and Transition Off default to 0.2 through DefaultValue. The other values must
   /// come from the graph.
   /// </summary>
   [FriendlyNameAttribute("Start")]
   public void In([FriendlyNameAttribute("Target", "The Target Game Object that must contain a Color Settings component.")]
               UnityEngine.GameObject settingsObject
			 , [FriendlyNameAttribute("Flash Color", "The desired flash color to be assigned to the Color Settings component.")]
               Color flashColor
			 , [FriendlyNameAttribute("On Interval", "The desired on interval for the flash color.")]
               float flashOnInterval
             , [FriendlyNameAttribute("Off Interval", "The desired off interval for the flash color.")]
               float flashOffInterval
             , [FriendlyNameAttribute("Transition On", "The desired tranistion interval from off to on for the flash color.")]
               [DefaultValue(0.2)]
               [SocketStateAttribute(false, false)]
               float flashTransitionOn
             , [FriendlyNameAttribute("Transition Off", "The desired tranistion interval from on to off for the flash color.")]
               [DefaultValue(0.2)]
               [SocketStateAttribute(false, false)]
               float flashTransitionOff
             , [SocketStateAttribute(false, false)]
               [FriendlyNameAttribute("Reset Flash", "Indicates that the flash interpolation should be reset if it is already active.")]
               bool resetIfActive
             , [SocketStateAttribute(false, false)]
               [FriendlyNameAttribute("Loop Flash", "Indicates that the flash interpolation should continue until explicitly stopped.")]
               bool looping)
   {
      // A null target returns at once, but Out still reports true.
      if (settingsObject == null)   // degenerate case bypass
         return;

      // Only the component on the target object itself is looked up, not its children.
      ColorSettings settingsComponent = settingsObject.GetComponent<ColorSettings>();

      if (settingsComponent == null)
      {
         return;
       }

      // All seven settings are forwarded in this order. How they combine, including what
      // resetIfActive and looping change, is decided by ColorSettings.StartColorFlash.
      settingsComponent.StartColorFlash(flashColor, flashOnInterval, flashOffInterval, flashTransitionOn, flashTransitionOff, resetIfActive, looping);
   }

   /// <summary>
   /// Stop mirrors In's full parameter list, so both inputs present matching sockets in the graph.
   /// It looks up the component on the target and stops its flash.
   /// </summary>
   public void Stop([FriendlyNameAttribute("Target", "The Target Game Object that must contain a Color Settings component.")]
               UnityEngine.GameObject settingsObject
			 , [FriendlyNameAttribute("Flash Color", "The desired flash color to be assigned to the Color Settings component.")]
               Color flashColor
			 , [FriendlyNameAttribute("On Interval", "The desired on interval for the flash color.")]
               float flashOnInterval
			 , [FriendlyNameAttribute("Off Interval", "The desired off interval for the flash color.")]
               float flashOffInterval
             , [SocketStateAttribute(false, false)]
               [FriendlyNameAttribute("Transition On", "The desired tranistion interval from off to on for the flash color.")]
               [DefaultValue(0.2)]
               float flashTransitionOn
             , [SocketStateAttribute(false, false)]
               [DefaultValue(0.2)]
               [FriendlyNameAttribute("Transition Off", "The desired tranistion interval from on to off for the flash color.")]
               float flashTransitionOff
             , [SocketStateAttribute(false, false)]
               [FriendlyNameAttribute("Reset Flash", "Indicates that the flash interpolation should be reset if it is already active.")]
               bool resetIfActivee
             , [SocketStateAttribute(false, false)]
               [FriendlyNameAttribute("Loop Flash", "Indicates that the flash interpolation should continue until explicitly stopped.")]
               bool looping)
   {
      // As in In, a null target returns without effect.
      if (settingsObject == null)   // degenerate case bypass
         return;

      ColorSettings settingsComponent = settingsObject.GetComponent<ColorSettings>();

      // A target with no ColorSettings component is ignored.
      if (settingsComponent == null)
      {
         return;
      }

      // The false argument is passed as it stands. Its meaning is defined by
      // ColorSettings.StopColorFlash.
      settingsComponent.StopColorFlash(false);
   }
}
