// Stand-in for NGUI's UIWrapContent: a recycled scrolling list whose few children stand for a longer
// run of items. The children lie along x, itemSize apart, and the item a child shows is its local x
// over itemSize. The visible window is centred on the parent's position and spans as many items as
// there are children. A wrap pass moves a child that has scrolled out past one end over to the other
// end, if the item it would then show lies in minIndex..maxIndex (equal bounds mean no limit), and
// tells onInitializeItem which item each moved or new child shows. Scale is not taken into account.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class UIWrapContent : MonoBehaviour
{
    const int itemSize = 100;
    public int minIndex;
    public int maxIndex;

    /// <summary>While set, a wrap pass initialises every child, moved or not.</summary>
    public bool mFirstTime;

    /// <summary>Called with the child, its place among the children and the item it now shows.</summary>
    public Action<GameObject, int, int> onInitializeItem;

    readonly Dictionary<Transform, int> shown = new Dictionary<Transform, int>();

    /// <summary>Lays the children out again from item 0 in their order along x, then wraps.</summary>
    public void SortBasedOnScrollMovement()
    {
        int i = 0;
        foreach (Transform child in Children().OrderBy(c => c.localPosition.x).ToList())
        {
            child.localPosition = new Vector3(i++ * itemSize, child.localPosition.y, child.localPosition.z);
        }
        WrapContent();
    }

    public void WrapContent()
    {
        List<Transform> children = Children();
        float span = children.Count * itemSize;
        float centre = transform.parent != null ? transform.parent.position.x : 0f;
        for (int i = 0; i < children.Count; i++)
        {
            Transform child = children[i];
            Vector3 local = child.localPosition;
            float distance = child.position.x - centre;
            if (Math.Abs(distance) > span / 2f)
            {
                float x = local.x - Math.Sign(distance) * span;
                int index = Mathf.RoundToInt(x / itemSize);
                if (minIndex == maxIndex || (minIndex <= index && index <= maxIndex))
                {
                    child.localPosition = new Vector3(x, local.y, local.z);
                }
            }
            int item = Mathf.RoundToInt(child.localPosition.x / itemSize);
            if (mFirstTime || !shown.TryGetValue(child, out int before) || before != item)
            {
                shown[child] = item;
                onInitializeItem?.Invoke(child.gameObject, i, item);
            }
        }
    }

    List<Transform> Children()
    {
        var children = new List<Transform>();
        for (int i = 0; i < transform.childCount; i++)
        {
            children.Add(transform.GetChild(i));
        }
        return children;
    }
}
