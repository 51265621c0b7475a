/*
 * Sends events and user properties to Amplitude through its singleton client, and starts that
 * client in Init only when a token for Amplitude exists. The string overloads turn their trailing
 * values into a dictionary keyed "parameter 1" to "parameter 4", so every event arrives as a name
 * plus optional properties.
 */
using Dordevel.IDChecker;
using System;
using System.Collections.Generic;
using UnityEngine;
using Object = UnityEngine.Object;

namespace Dordevel
{
    public class AmplitudeAnalytics : AbstractAnalytics
    {
        public override void Init()
        {
            // With an empty or missing token nothing is set up and isInited stays false.
            if (!string.IsNullOrEmpty(DordevelIDChecker.GetTokenByType(TokenType.Amplitude)))
            {
                try
                {
                    // Opt-out is set before init, so tracking is already off for the first event
                    // when personalized ads are not allowed.
                    Amplitude.Instance.setOptOut(!DordevelLocator.getPlugin().CanShowPersonalizedAds);
                    Amplitude.Instance.logging = false;
                    Amplitude.Instance.init(DordevelIDChecker.GetTokenByType(TokenType.Amplitude));
                    isInited = true;
                }
                catch (Exception)
                {
                    // An exception during setup leaves the wrapper marked as not initialized and
                    // does not propagate.
                    isInited = false;
                }
            }
        }

        public override void GetStatus()
        {
         
        }

        public override void SetUserProperties(Dictionary<string, object> dict)
        {
            Amplitude.Instance.setUserProperties(dict);
        }


        public override void SessionStart(Dictionary<string, object> dict)
        {
            // Session start is logged as an ordinary event named "Session_Start" that carries the
            // given properties.
            SendEvent("Session_Start", dict);


        }


        public override void SendEvent(string p1)
        {
            Amplitude.Instance.logEvent(p1);
        }

        public override void SendEvent(string p1, Dictionary<string, object> properties)
        {
            Amplitude.Instance.logEvent(p1, properties);

        }

        public override void SendEvent(string p1, string p2)
        { 
            Amplitude.Instance.logEvent(p1,new Dictionary<string, object>(){{ "parameter 1", p2}});
        }

        public override void SendEvent(string p1, string p2, string p3)
        { 
            // Example: SendEvent("Win", "3", "hard") logs "Win" with {"parameter 1": "3",
            // "parameter 2": "hard"}.
            Amplitude.Instance.logEvent(p1, new Dictionary<string, object>(){{ "parameter 1", p2},{ "parameter 2", p3}});

        } public override void SendEvent(string p1, string p2, string p3, string p4)
        {
             Amplitude.Instance.logEvent(p1, new Dictionary<string, object>(){{ "parameter 1", p2},{ "parameter 2", p3},{ "parameter 3", p4}});

        } public override void SendEvent(string p1, string p2, string p3, string p4, string p5)
        {
             Amplitude.Instance.logEvent(p1, new Dictionary<string, object>(){{ "parameter 1", p2},{ "parameter 2", p3},{ "parameter 3", p4},{ "parameter 4", p5}});


        }
    }
}
