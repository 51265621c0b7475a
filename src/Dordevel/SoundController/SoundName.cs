namespace Dordevel.SoundController
{
    /// <summary>
    /// The game's sounds; each is the name of a clip in SoundResources.
    /// </summary>
    public enum SoundName
    {
        Music
    }
}
