namespace Dordevel
{
    /// <summary>
    /// Dordevel's own ad network. It implements no ad kind, so NetworkSingleton's getters give the
    /// dummy's.
    /// </summary>
    public class DordevelNetwork : NetworkSingleton
    {
    }
}
