namespace Dordevel
{
    public static class DordevelLocator
    {
        /// <summary>
        /// The one DordevelPlugin, which the game's scene holds.
        /// </summary>
        public static IDordevel getPlugin()
        {
            return DordevelPlugin.instance;
        }
    }
}
