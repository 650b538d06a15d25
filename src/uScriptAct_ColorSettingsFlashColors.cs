/*
 * Starts or stops color flashes on a list of GameObjects, each of which should carry a
 * ColorSettings component. The Start input (In) and Stop walk the array in order. They skip null
 * entries and objects without the component, so one bad entry does not stop the rest. Start gives
 * every valid target the same color, intervals, transitions and flags, and Stop calls
 * StopColorFlash on each. Out always returns true, and no count of affected targets is reported.
 */
using System;
using System.Linq;
using System.Xml.Serialization;
using System.ComponentModel;



using UnityEngine;



using uScriptConditional = System.Boolean;









//~ [uScript Node]
[NodeToolTip("Starts or stops the flashing of color by a Color Settings instance(s) on a list of Target(s).")]
[FriendlyNameAttribute("Flash Color(s)", "Starts or stops the flashing of color by a Color Settings instance(s) on a list of Target(s).")]
[NodePath("Actions/Color Settings")]
[NodeCopyright("Copyright 2013 by Bluepeak Interactive LLC")]
public class uScriptAct_ColorSettingsFlashColors : uScriptLogic
{
   /// <summary>
   /// Always true. Neither input reports how many targets were affected.
   /// </summary>
   public bool Out { get { return true; } }

   /// <summary>
   /// The transition sockets default to 0.2. Every target in the list receives the same settings.
   /// </summary>
   [FriendlyNameAttribute("Start")]
   public void In([FriendlyNameAttribute("Target(s)", "The Target Game Object(s) that must contain a Color Settings component.")]
               UnityEngine.GameObject[] settingsObjects
			 , [FriendlyNameAttribute("Flash Color", "The desired flash color to be assigned to the Color Settings component.")]
               Color flashColor
			 , [FriendlyNameAttribute("Flash On Interval", "The desired on interval for the flash color.")]
               float flashOnInterval
			 , [FriendlyNameAttribute("Flash Off Interval", "The desired off interval for the flash color.")]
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
      // A null or empty list returns at once. An empty array would also skip the loop, so the
      // length test only avoids the setup below.
      if (settingsObjects == null || settingsObjects.Length == 0)   // degenerate case bypass
         return;

      // Declared once and reassigned on every pass before use, so a component found for one target
      // is never applied to the next.
      ColorSettings settingsComponent = null;

      for (int counter = 0; counter < settingsObjects.Length; counter++)
      {
         // Null entries are skipped rather than ending the loop. With [A, null, B], both A and B
         // still start flashing.
         if (settingsObjects[counter] == null)
            continue;

         // Looks only at the entry's own object, not its children.
         settingsComponent = settingsObjects[counter].GetComponent<ColorSettings>();

         // An object without ColorSettings is passed over, and the loop continues with the next
         // index.
         if (settingsComponent == null)
         {
            continue;
         }

         // Each component starts its own flash independently, in array order, with identical
         // parameters.
         settingsComponent.StartColorFlash(flashColor, flashOnInterval, flashOffInterval, flashTransitionOn, flashTransitionOff, resetIfActive, looping);
      }
   }

   /// <summary>
   /// Stop takes the same parameters as In so both inputs share one socket layout. It walks the
   /// same list and stops each flash.
   /// </summary>
   public void Stop([FriendlyNameAttribute("Target(s)", "The Target Game Object(s) that must contain a Color Settings component.")]
               UnityEngine.GameObject[] settingsObjects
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
               [SocketStateAttribute(false, false)]
               [DefaultValue(0.2)]
               float flashTransitionOff
             , [FriendlyNameAttribute("Reset Flash", "Indicates that the flash interpolation should be reset if it is already active.")]
               [SocketStateAttribute(false, false)]
               bool resetIfActive
             , [FriendlyNameAttribute("Loop Flash", "Indicates that the flash interpolation should continue until explicitly stopped.")]
               [SocketStateAttribute(false, false)]
               bool looping)
   {
      // The same null and empty guard as In.
      if (settingsObjects == null || settingsObjects.Length == 0)   // degenerate case bypass
         return;

      ColorSettings settingsComponent = null;

      // The traversal is identical to In: nulls and objects without the component are skipped.
      for (int counter = 0; counter < settingsObjects.Length; counter++)
      {
         if (settingsObjects[counter] == null)
            continue;

         settingsComponent = settingsObjects[counter].GetComponent<ColorSettings>();

         if (settingsComponent == null)
         {
            continue;
         }

         // The false argument is passed unchanged to each component's StopColorFlash.
         settingsComponent.StopColorFlash(false);
      }
   }
}
