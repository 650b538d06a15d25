using UnityEngine;

/// <summary>
/// UI content that is switched by its distance from the NGUI panel it sits in (its parent): while
/// the component is enabled, each frame its children are active while it lies within
/// activationDistance of the panel and inactive beyond it. The graphs turn the component on and off;
/// while off it leaves the content as it is.
/// </summary>
public class UIActivateAtDistanceFromPanel : MonoBehaviour
{
    public float activationDistance = 1f;

    void Update()
    {
        if(transform.parent == null)
        {
            return;
        }

        bool near = Vector3.Distance(transform.position, transform.parent.position) <= activationDistance;
        for(int i = 0; i < transform.childCount; i++)
        {
            transform.GetChild(i).gameObject.SetActive(near);
        }
    }
}
