/*
 * Prepares the mesh renderers in a root's child hierarchy for Unity static batching through
 * StaticBatchingUtility.Combine. Out always returns true.
 */
using System;
using System.Xml.Serialization;



using UnityEngine;

using uScriptConditional = System.Boolean;









//~ [uScript Node]
[NodeToolTip("Prepares all Mesh Renderers attached to child Game Objects of the Batch Root for static batch renderering. Once combined, child Game Objects can NOT change their Transform properties, however Batch Root can be moved.")]
[FriendlyNameAttribute("Set Static Batch Root", "Prepares all Mesh Renderers attached to child Game Objects of the Batch Root for static batch renderering. Once combined, child Game Objects can NOT change their Transform properties, however Batch Root can be moved.")]
[NodePath("Actions/Rendering")]
[NodeCopyright("Copyright 2014 by Bluepeak Interactive LLC")]
public class uScriptAct_CombineForStaticBatching : uScriptLogic
{

   public bool Out { get { return true; } }
   
   public void In([FriendlyNameAttribute("Batch Root", "All Mesh Renderers attached to the Batch Root's child Game Objects will be prepared for static batch rendering.")]
               GameObject batchRoot)
   {
      // Hands the whole hierarchy to Unity in one call. Afterwards the children's transforms must
      // stay fixed, while batchRoot itself can still be moved.
      StaticBatchingUtility.Combine(batchRoot);
   }
}
