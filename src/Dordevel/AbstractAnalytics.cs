/*
 * Defines the contract every analytics wrapper implements: one-time setup, session and
 * user-property reporting, and SendEvent overloads that take an event name plus either up to four
 * string values or a property dictionary.
 */
using System.Collections.Generic;
using UnityEngine;
namespace Dordevel
{
    /// <summary>
    /// Base for analytics wrappers; AnalyticsManager routes calls by the type field, which
    /// AnalyticsFactory sets to the wrapper's network.
    /// </summary>
    public abstract class AbstractAnalytics : MonoBehaviour
    {
        public AnalyticsNetwork type;


        /// <summary>
        /// Subclasses set this; AnalyticsManager.SetValues calls Init only while it is false.
        /// </summary>
        public bool isInited { get; protected set; }
     


        public abstract void Init();


        public abstract void GetStatus();


        public abstract void SessionStart(Dictionary<string, object> dict);
        public abstract void SetUserProperties(Dictionary<string, object> dict);


      
        /// <summary>
        /// p1 is the event name in every implementation, and each extra string becomes one event
        /// parameter.
        /// </summary>
        public abstract void SendEvent(string p1);
        public abstract void SendEvent(string p1, Dictionary<string, object> properties);

        public abstract void SendEvent(string p1, string p2);
        public abstract void SendEvent(string p1, string p2, string p3);
        public abstract void SendEvent(string p1, string p2, string p3, string p4);
        public abstract void SendEvent(string p1, string p2, string p3, string p4, string p5);


    }
}
