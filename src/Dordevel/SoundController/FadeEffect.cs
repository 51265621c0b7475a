namespace Dordevel.SoundController
{
    using System.Collections;
    using UnityEngine;

    /// <summary>
    /// Moves a sound's volume to a target over the effect's duration, as a coroutine on the
    /// SoundController.
    /// </summary>
    public abstract class FadeEffect : ISoundEffectProcessor
    {
        protected AudioSource source;
        private float duration;
        private float target;
        private Coroutine fade;

        public void Init(AudioSource source, ISoundBuilder builder, EffectSettings effect)
        {
            this.source = source;
            duration = effect.Duration;
        }

        public abstract void OnPlay();

        public abstract bool OnStop();

        protected void Fade(float from, float to)
        {
            Destroy();
            target = to;
            fade = SoundController.Instance.StartCoroutine(Fading(from));
        }

        private IEnumerator Fading(float from)
        {
            for (var time = 0f; time < duration; time += Time.deltaTime)
            {
                source.volume = Mathf.Lerp(from, target, time / duration);
                yield return null;
            }

            Complete();
        }

        /// <summary>
        /// Ends the fade at its target at once.
        /// </summary>
        public virtual void Complete()
        {
            Destroy();
            source.volume = target;
        }

        public void Destroy()
        {
            if (fade != null) SoundController.Instance.StopCoroutine(fade);
            fade = null;
        }
    }
}
