using UnityEngine;

/// <summary>
/// An objective: its requirements are the persistent data listeners on its GameObject, met when
/// the value each watches stands at or above its target, and its rewards are the persistent data
/// modifiers on it, collected once they applied.
/// </summary>
public class Objective : MonoBehaviour
{
    public event System.Action<Objective> RequirementsMetEvent;

    bool collected;

    bool RequirementsMet
    {
        get
        {
            foreach(PersistentDataListener requirement in GetComponents<PersistentDataListener>())
            {
                if(!requirement.AtOrAboveTarget)
                {
                    return false;
                }
            }
            return true;
        }
    }

    /// <summary>
    /// Applies the rewards, unless they were collected before or the requirements are not met (and
    /// not disregarded), then raises RequirementsMetEvent if asked. Says whether it collected.
    /// </summary>
    public bool CollectRewards(bool disregardObjectiveState, bool requirementsMetEvent)
    {
        if(collected || (!disregardObjectiveState && !RequirementsMet))
        {
            return false;
        }

        foreach(PersistentDataModifier reward in GetComponents<PersistentDataModifier>())
        {
            if(!reward.ApplyModification())
            {
                return false;
            }
        }
        collected = true;

        if(requirementsMetEvent && RequirementsMetEvent != null)
        {
            RequirementsMetEvent(this);
        }

        return true;
    }
}
