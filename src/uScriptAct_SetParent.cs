/*
 * Declares a uScript action node under Actions/GameObjects that reparents each non-null GameObject
 * in Target under Parent, or detaches it when Parent is null; Out always returns true.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;
[NodeAuthor("Northwind Tools", "http://www.northwindtools.example")]
[NodeCopyright("Copyright 2011 by Northwind Tools")]
[NodeToolTip("Sets the parent of a GameObject.")]
[NodePath("Actions/GameObjects")]
[FriendlyName("Set Parent", "Sets the parent of a GameObject.")]
[NodeHelp("http://docs.uscript.net/#3-Working_With_uScript/3.4-Nodes.htm")]
public class uScriptAct_SetParent : uScriptLogic
{
   public bool Out { get { return true; } }
   public void In ( 
			[FriendlyName("Target", "The GameObject you wish to be the child.")]
			[AutoLinkType(typeof(GameObject))]
			GameObject[] Target, 
			[FriendlyName("Parent", "The GameObject you wish to set as the Target's parent.")]
			GameObject Parent
					)
	{
		// Target must itself be non-null, because foreach over a null array throws.
		foreach (UnityEngine.GameObject target in Target)
        {
            // Unity's overloaded == also reports destroyed objects as null, so both null and
            // destroyed entries are skipped.
            if( null != target )
            {
                if( null != Parent )
                {
                    // Assigning transform.parent keeps each child's world position, rotation and
                    // scale.
                    target.transform.parent = Parent.transform;
                }
                else
                {
                    // A null parent moves the child to the scene root.
                    target.transform.parent = null;
                }
            }
        }

	}
}
