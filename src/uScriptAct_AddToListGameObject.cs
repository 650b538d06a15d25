/*
 * Builds a new Game Object array with one element added, either at the end or at a chosen index,
 * and hands it back through the ref parameter along with the new length. Both methods copy into a
 * reused scratch list, change it, and replace the caller's array with a fresh copy. A null array
 * is left null and reports a count of 0.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[NodeCopyright("Copyright 2015 by Sample Studio")]
[NodePath("Actions/Variables/Lists/GameObject")]
	
[NodeToolTip("Adds an element (Game Object) to a location within the contents of a specified list.")]
[FriendlyNameAttribute("Add To List (Game Object)", "Adds an element (Game Object) to a location within the contents of a specified list.")]
public class uScriptAct_AddToListGameObject : uScriptLogic
{
	/// <summary>
	/// Scratch buffer shared by both methods; cleared on every call so nothing carries over between
	/// calls.
	/// </summary>
	private List<GameObject> list = new List<GameObject>();

	public bool Out
	{
		get
		{
			return true;
		}
	}
	
	[FriendlyNameAttribute("Add to End")]
	public void AddToEnd([FriendlyNameAttribute("Target", "The Target variable to add to the list.")] GameObject Target, 
		[FriendlyNameAttribute("Index", "The index or position at which the Target should be added.")] int Index, 
		[FriendlyNameAttribute("List", "The list to modify.")] ref GameObject[] GameObjectList, 
		[FriendlyNameAttribute("List Size", "The number of items in the list after the modification has taken place.")] out int ListCount)
	{
		// Stays 0 when the array is null, since no array is produced.
		ListCount = 0;
		
		if (GameObjectList != null)
		{
			list.Clear();
			list.AddRange(GameObjectList);
			list.Add(Target);
			GameObjectList = list.ToArray();
			ListCount = GameObjectList.Length;
		}
	}
	
	[FriendlyNameAttribute("Add At Index")]
	public void AddAtIndex([FriendlyNameAttribute("Target", "The Target variable to add to the list.")] GameObject Target, 
		[FriendlyNameAttribute("Index", "The index or position at which the Target should be added.")] int Index, 
		[FriendlyNameAttribute("List", "The list to modify.")] ref GameObject[] GameObjectList, 
		[FriendlyNameAttribute("List Size", "The number of items in the list after the modification has taken place.")] out int ListCount)
	{
		ListCount = 0;
		
		// Valid indices run from 0 to Length inclusive, where Length appends. Out of range leaves
		// the array untouched and ListCount at 0.
		if (GameObjectList != null && 
			(Index > -1 && Index <= GameObjectList.Length))
		{
			list.Clear();
			list.AddRange(GameObjectList);
			// Example: [A, B] with Index 1 becomes [A, Target, B] and ListCount 3. A null Target
			// is still inserted.
			list.Insert(Index, Target);
			GameObjectList = list.ToArray();
			ListCount = GameObjectList.Length;
		}
	}
}
