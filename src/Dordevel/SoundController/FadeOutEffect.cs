namespace Dordevel.SoundController
{
    /// <summary>
    /// On Stop, lowers the volume to silence, then stops the sound.
    /// </summary>
    public class FadeOutEffect : FadeEffect
    {
        // A new play cancels a fade-out that is still running.
        public override void OnPlay()
        {
            Destroy();
        }

        public override bool OnStop()
        {
            Fade(source.volume, 0);
            return true;
        }

        public override void Complete()
        {
            base.Complete();
            source.Stop();
        }
    }
}
