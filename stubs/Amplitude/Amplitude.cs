// Stand-in for Amplitude's SDK: what it would upload, after init and while not opted out, is written
// as one line on standard output.
using System;
using System.Collections.Generic;
using System.Linq;

public class Amplitude
{
    private static Amplitude instance;
    private string apiKey;
    private bool optOut;

    public static Amplitude Instance => instance ?? (instance = new Amplitude());

    /// <summary>
    /// Nothing in this stub reads logging, so setting it changes no output; in Amplitude's SDK it
    /// turns on the SDK's own debug log.
    /// </summary>
    public bool logging { get; set; }

    public void init(string apiKey)
    {
        this.apiKey = apiKey;
    }

    public void setOptOut(bool enabled)
    {
        optOut = enabled;
    }

    public void logEvent(string eventType)
    {
        Upload("event " + eventType);
    }

    public void logEvent(string eventType, IDictionary<string, object> eventProperties)
    {
        Upload("event " + eventType + " " + Format(eventProperties));
    }

    public void setUserProperty(string property, string value)
    {
        Upload("user property " + property + ": " + value);
    }

    public void setUserProperties(IDictionary<string, object> properties)
    {
        Upload("user properties " + Format(properties));
    }

    internal static void Reset()
    {
        instance = null;
    }

    internal static string Format(IDictionary<string, object> properties)
    {
        return "{" + string.Join(", ", properties.Select(pair => pair.Key + ": " + pair.Value)) + "}";
    }

    private void Upload(string line)
    {
        if (!string.IsNullOrEmpty(apiKey) && !optOut) Console.WriteLine("Amplitude " + line);
    }
}
