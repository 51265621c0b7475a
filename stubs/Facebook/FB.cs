// Stand-in for Facebook's SDK: each app event or activation that it would upload, once initialised,
// is written as one line on standard output.
using System;
using System.Collections.Generic;

namespace Facebook.Unity
{
    public static class FB
    {
        public static bool IsInitialized { get; private set; }

        public static void Init(Action onInitComplete)
        {
            IsInitialized = true;
            onInitComplete();
        }

        public static void ActivateApp()
        {
            Upload("activate app");
        }

        public static void LogAppEvent(string logEvent, float? valueToSum, Dictionary<string, object> parameters)
        {
            Upload("event " + logEvent + (parameters == null ? "" : " " + Amplitude.Format(parameters)));
        }

        internal static void Reset()
        {
            IsInitialized = false;
        }

        private static void Upload(string line)
        {
            if (IsInitialized) Console.WriteLine("Facebook " + line);
        }
    }
}
