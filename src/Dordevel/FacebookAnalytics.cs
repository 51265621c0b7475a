/*
 * Reports events to Facebook app events and marks the app as activated with FB.ActivateApp, both
 * in Init and whenever the app resumes. FB.Init is called only when the SDK is not yet
 * initialized, and in that case activation waits for its callback. Session and user-property calls
 * are ignored, and isInited is never set here.
 */
using System.Collections.Generic;
using Facebook.Unity;

namespace Dordevel
{
    public class FacebookAnalytics : AbstractAnalytics

    {
        public override void Init()
        {
            if (FB.IsInitialized)
            {
                FB.ActivateApp();
            }
            else
            {
                FB.Init(() => { FB.ActivateApp(); });
            }
        }

        public override void GetStatus()
        {
        }

        public override void SessionStart(Dictionary<string, object> dict)
        {
        }

        public override void SetUserProperties(Dictionary<string, object> dict)
        {
        }

        public override void SendEvent(string p1)
        {
            // Every event is logged with a value to sum of 0, so only the name and the parameters
            // carry data.
            FB.LogAppEvent(p1, 0f, null);
        }

        public override void SendEvent(string p1, Dictionary<string, object> properties)
        {
            FB.LogAppEvent(p1, 0f, properties);
        }

        public override void SendEvent(string p1, string p2)
        {
            FB.LogAppEvent(p1, 0f, new Dictionary<string, object>() {{"value", p2}});
        }

        public override void SendEvent(string p1, string p2, string p3)
        {
            // Example: SendEvent("Buy", "gem", "10") logs "Buy" with {"value": "gem", "value 2":
            // "10"}.
            FB.LogAppEvent(p1, 0f, new Dictionary<string, object>() {{"value", p2}, {"value 2", p3}});
        }

        public override void SendEvent(string p1, string p2, string p3, string p4)
        {
            FB.LogAppEvent(p1, 0f, new Dictionary<string, object>() {{"value", p2}, {"value 2", p3}, {"value 3", p4}});
        }

        public override void SendEvent(string p1, string p2, string p3, string p4, string p5)
        {
            FB.LogAppEvent(p1, 0f,
                new Dictionary<string, object>() {{"value", p2}, {"value 2", p3}, {"value 3", p4}, {"value 4", p5}});
        }

        void OnApplicationPause(bool pauseStatus)
        {
            // A pauseStatus of false means the app is returning to the foreground; pausing does
            // nothing.
            if (!pauseStatus)
            {
                if (FB.IsInitialized)
                {
                    FB.ActivateApp();
                }
                else
                {
                    FB.Init(() => { FB.ActivateApp(); });
                }
            }
        }
    }
}
