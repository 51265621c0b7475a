namespace Dordevel
{
    /// <summary>
    /// The analytics services that events can be routed to.
    /// </summary>
    public enum AnalyticsNetwork
    {
        Amplitude,
        Facebook,
        Dordevel,
        Kochava
    }
}
