namespace Dordevel
{
    /// <summary>
    /// The ad networks that NetworksFactory can build.
    /// </summary>
    public enum AdNetwork
    {
        DordevelAds,
        Mopub
    }
}
