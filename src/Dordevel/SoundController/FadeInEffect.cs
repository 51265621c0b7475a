namespace Dordevel.SoundController
{
    /// <summary>
    /// After Play, raises the volume from silence to the sound's volume.
    /// </summary>
    public class FadeInEffect : FadeEffect
    {
        public override void OnPlay()
        {
            Fade(0, source.volume);
        }

        // A stop ends the rise where it is and leaves the stop to the sound.
        public override bool OnStop()
        {
            Destroy();
            return false;
        }
    }
}
