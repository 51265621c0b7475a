/*
 * Forwards events to the plugin returned by DordevelLocator.getPlugin() and keeps the name and
 * string values unchanged. The setup, status, session and user-property methods do nothing, so
 * isInited is never set to true here.
 */
using System.Collections.Generic;

namespace Dordevel
{
    public class DordevelAnalytics : AbstractAnalytics

    {
        public override void Init()
        {
        }

        public override void GetStatus()
        {
        }

        public override void SetUserProperties(Dictionary<string, object> dict)
        {
        }

        public override void SessionStart(Dictionary<string, object> dict)
        {
        }

        public override void SendEvent(string p1)
        {
            DordevelLocator.getPlugin().SendEvent(p1);
        }

        public override void SendEvent(string p1, Dictionary<string, object> properties)
        {
            var loString = string.Empty;
            // properties must not be null, because Count is read first.
            if (properties.Count > 0)
            {
                foreach (var key in properties.Keys)
                {
                    object value = null;
                    properties.TryGetValue(key, out value);
                    // Each entry becomes "key: value; ", with a null value written as empty, in
                    // the dictionary's enumeration order: {"lvl": 3, "mode": null} gives "lvl: 3;
                    // mode: ; ".
                    loString += key + ": " + (value == null ? "" : value.ToString());
                    loString += "; ";
                }
            }

            // An empty dictionary sends an empty string as the second value.
            DordevelLocator.getPlugin().SendEvent(p1, loString);
        }

        public override void SendEvent(string p1, string p2)
        {
            DordevelLocator.getPlugin().SendEvent(p1, p2);
        }

        public override void SendEvent(string p1, string p2, string p3)
        {
            DordevelLocator.getPlugin().SendEvent(p1, p2, p3);
        }

        public override void SendEvent(string p1, string p2, string p3, string p4)
        {
            DordevelLocator.getPlugin().SendEvent(p1, p2, p3, p4);
        }

        public override void SendEvent(string p1, string p2, string p3, string p4, string p5)
        {
            DordevelLocator.getPlugin().SendEvent(p1, p2, p3, p4, p5);
        }
    }
}
