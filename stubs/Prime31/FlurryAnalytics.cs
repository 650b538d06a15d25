// Stand-in for Prime31's Flurry Analytics plugin (FlurryAnalytics): it keeps the sessions started,
// and the events logged with copies of their parameters; a timed event is marked ended, with the
// end's parameters merged in, when it ends.
using System.Collections.Generic;

namespace Prime31
{
    public class FlurryEvent
    {
        public string name;
        public Dictionary<string, string> parameters;
        public bool timed;
        public bool ended;
    }

    public static class FlurryAnalytics
    {
        /// <summary>The API key of each session started.</summary>
        public static readonly List<string> sessions = new List<string>();
        public static readonly List<FlurryEvent> events = new List<FlurryEvent>();

        static FlurryAnalytics()
        {
            UnityEngine.Time.Resetting += () => { sessions.Clear(); events.Clear(); };
        }

        public static void startSession(string apiKey, bool enableLogging)
        {
            sessions.Add(apiKey);
        }

        public static void logEvent(string eventName, bool isTimed)
        {
            logEvent(eventName, null, isTimed);
        }

        public static void logEvent(string eventName, Dictionary<string, string> parameters, bool isTimed)
        {
            events.Add(new FlurryEvent
            {
                name = eventName,
                parameters = parameters == null ? new Dictionary<string, string>() : new Dictionary<string, string>(parameters),
                timed = isTimed,
            });
        }

        public static void endTimedEvent(string eventName)
        {
            endTimedEvent(eventName, null);
        }

        /// <summary>Ends the latest running timed event of that name; its parameters are updated or
        /// added to. An event that isn't running is left alone.</summary>
        public static void endTimedEvent(string eventName, Dictionary<string, string> parameters)
        {
            FlurryEvent running = events.FindLast(e => e.name == eventName && e.timed && !e.ended);
            if(running == null)
            {
                return;
            }
            running.ended = true;
            foreach(KeyValuePair<string, string> p in parameters ?? new Dictionary<string, string>())
            {
                running.parameters[p.Key] = p.Value;
            }
        }
    }
}
