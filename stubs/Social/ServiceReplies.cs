// Stands in for the way an SDK's native side answers the game: a reply comes back on the main
// thread on a later frame, never inside the call that asked for it.
using System;
using System.Collections.Generic;
using UnityEngine;

internal static class ServiceReplies
{
    static readonly List<Action> queued = new List<Action>();
    static GameObject receiver;

    static ServiceReplies()
    {
        Time.Resetting += queued.Clear;
    }

    /// <summary>Delivers the reply during the next frame.</summary>
    public static void Post(Action reply)
    {
        if (receiver == null)
        {
            // The object the native side sends its messages to; a new scene needs a new one.
            receiver = new GameObject("ServiceReplies");
            receiver.AddComponent<Receiver>();
        }
        queued.Add(reply);
    }

    sealed class Receiver : Component
    {
        internal override void EngineUpdate()
        {
            Action[] due = queued.ToArray();
            queued.Clear();
            foreach (Action reply in due)
            {
                reply();
            }
        }
    }
}
