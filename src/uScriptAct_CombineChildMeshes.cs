/*
 * Merges the meshes under a root GameObject into one mesh on a target's MeshFilter. Each source
 * mesh is placed at its world position, re-expressed in the target's local space, so the merged
 * result lines up with the originals. A field list of CombineInstance entries is cleared and
 * refilled on every call, then handed to CombineMeshes. If requested, the source Renderers are
 * disabled so only the merged mesh is drawn. A null target, a null root or a target without a
 * MeshFilter returns early.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using System.ComponentModel;



using UnityEngine;

using uScriptConditional = System.Boolean;









//~ [uScript Node]
[NodeToolTip("Combines the Meshes associated with the Mesh Filters of a Root Game Object's child hierarchy into a combine Mesh that will be assigned to the Target Game Object's Mesh Filter.")]
[FriendlyNameAttribute("Combine Child Meshes", "Combines the Meshes associated with the Mesh Filters of a Root Game Object's child hierarchy into a combine Mesh that will be assigned to the Target Game Object's Mesh Filter.")]
[NodePath("Actions/Rendering")]
[NodeCopyright("Copyright 2015 by Bluepeak Interactive LLC")]
public class uScriptAct_CombineChildMeshes : uScriptLogic
{
   /// <summary>
   /// Kept as a field and reused across calls. It is cleared at the start of each combine, so
   /// entries from an earlier run never leak into a new mesh.
   /// </summary>
   private List<CombineInstance> meshInstances = new List<CombineInstance>();

   public bool Out { get { return true; } }

   public void In([FriendlyNameAttribute("Target", "The Target Game Object that must contain a Mesh Filter to which the combined Mesh will be assigned.")]
               UnityEngine.GameObject target
             , [FriendlyNameAttribute("Mesh Root", "The Root Game Object that should contain a hierarchy of child Game Objects with Mesh Filters which will provide the source Meshes from which the newly created combine Mesh will be created.")]
               GameObject root
             , [SocketStateAttribute(false,false)]
               [FriendlyNameAttribute("Disable Renderers", "Indicates whether Mesh Renderers be disabled if they are attached to Game Objects that contain Mesh Filters used in the combine Mesh.")]
               [DefaultValue(true)]
               bool disableRenderers
               ,[SocketStateAttribute(false,false)]
               [FriendlyNameAttribute("Optimize", "Indicates whether new combine Mesh should be optimized for rendering performance. This will increase the time required to generated the combine Mesh.")]
               [DefaultValue(false)]
               bool optimizeMesh)
   {
      if (target == null)   // degenerate case bypass
         return;

      if (root == null)   // degenerate case bypass
         return;

      MeshFilter targetFilter = target.GetComponent<MeshFilter>();

      if (targetFilter == null)
      {
         return;
      }

      // Must happen before the loop. Otherwise the previous call's instances would be merged
      // again.
      meshInstances.Clear();

      // GetComponentsInChildren includes the root's own MeshFilter. If the target sits under the
      // root, the target's filter is included too, which the loop check below handles.
      MeshFilter[] rootFilters = root.GetComponentsInChildren<MeshFilter>();
      MeshFilter currentFilter = null;
      Renderer currentRenderer = null;

      // CombineInstance is a struct, so each Add stores a copy. Later writes to this variable do
      // not alter entries already in the list.
      CombineInstance currentInstance = new CombineInstance();

      for (int counter = 0; counter < rootFilters.Length; counter++)
      {
         currentFilter = rootFilters[counter];

         // Skipping the target's filter keeps its own mesh from being folded into the result.
         // Filters with no shared mesh contribute nothing and are skipped.
         if (currentFilter == targetFilter || currentFilter.sharedMesh == null)
            continue;

         currentInstance.mesh = currentFilter.sharedMesh;
         // Placed by its world transform, taken into the target's local space.
         currentInstance.transform = target.transform.worldToLocalMatrix * currentFilter.transform.localToWorldMatrix;

         // Example: with the target at the world origin, unrotated and unscaled,
         // worldToLocalMatrix is the identity, so each child keeps exactly its world placement.
         meshInstances.Add(currentInstance);

         // When set, each source object's Renderer is turned off, so only the combined mesh on the
         // target is drawn.
         if (disableRenderers)   // conditional execution bypass
         {
            currentRenderer = currentFilter.GetComponent<Renderer>();
            
            // Objects with a MeshFilter but no Renderer are left alone.
            if (currentRenderer != null)
               currentRenderer.enabled = false;
         }
      }

      // Reading targetFilter.mesh gives the filter its own mesh instance. CombineMeshes then
      // replaces that mesh's contents with the merged geometry from every collected instance.
      targetFilter.mesh.CombineMeshes(meshInstances.ToArray());
   }
}
