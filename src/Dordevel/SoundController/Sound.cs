/*
 * The constructor reads the builder's source, volume and effect list, making a FadeInEffect for
 * FadeIn and a FadeOutEffect for any other effect. Play sets the volume and then starts each
 * effect; for a finite count it starts a coroutine on SoundController.Instance that replays the
 * clip and then calls the builder's listener. Stop lets every effect claim the stop, ForceStop
 * completes the effects at once, and Destroy removes the source's whole GameObject.
 */
namespace Dordevel.SoundController
{
    using System.Collections;
    using System.Collections.Generic;
    using UnityEngine;

    /// <summary>
    /// A built sound: its clip on its AudioSource, played its number of times, with its effects.
    /// </summary>
    public class Sound : ISound
    {
        private readonly ISoundBuilder builder;
        private readonly AudioSource source;
        private readonly List<ISoundEffectProcessor> effects = new List<ISoundEffectProcessor>();
        /// <summary>
        /// The sound's own level, kept apart from source.volume, which holds it times the group
        /// volume and which fades change.
        /// </summary>
        private float volume;
        private Coroutine repeating;

        public Sound(ISoundBuilder builder)
        {
            this.builder = builder;
            source = builder.GetAudioSource();
            volume = builder.GetVolume();
            foreach (var settings in builder.GetEffects())
            {
                var effect = settings.Effect == Effect.FadeIn ? new FadeInEffect() : (ISoundEffectProcessor) new FadeOutEffect();
                effect.Init(source, builder, settings);
                effects.Add(effect);
            }
        }

        public void Play(bool restartIfPlaying = false)
        {
            // An already playing sound without restartIfPlaying is left alone, effects included.
            if (IsPlaying() && !restartIfPlaying) return;
            StopRepeating();
            // For example, volume 0.5 with a saved Music volume of 0.8 gives 0.4.
            source.volume = volume * builder.GetMaxVolume();
            // 0 repeats loops for ever.
            source.loop = builder.GetRepeats() == 0;
            source.Play();
            // Effects start after the volume is set because FadeIn reads it as its target.
            foreach (var effect in effects) effect.OnPlay();
            if (!source.loop) repeating = SoundController.Instance.StartCoroutine(Repeat());
        }

        private IEnumerator Repeat()
        {
            // With 3 repeats, Play is the first play; the loop replays at 2 and 3 and breaks when
            // the third ends. A count of 1, or one below 0, plays once, and with 0 this never
            // runs, so the listener is not called.
            for (var played = 1; ; played++)
            {
                while (source.isPlaying) yield return null;
                if (played >= builder.GetRepeats()) break;
                source.Play();
            }

            repeating = null;
            var onComplete = builder.GetOnCompleteListener();
            if (onComplete != null) onComplete();
        }

        /// <summary>
        /// An effect that takes the stop over, such as FadeOut, stops the source itself.
        /// </summary>
        public void Stop()
        {
            StopRepeating();
            var takenOver = false;
            // |= rather than || runs every effect's OnStop, even after one has claimed the stop.
            foreach (var effect in effects) takenOver |= effect.OnStop();
            if (!takenOver) ForceStop();
        }

        public void ForceStop()
        {
            StopRepeating();
            // Complete sets each fade's target volume at once; FadeOut's also stops the source.
            foreach (var effect in effects) effect.Complete();
            source.Stop();
        }

        public bool IsPlaying()
        {
            return source.isPlaying;
        }

        public void SetVolume(float value)
        {
            volume = value;
            source.volume = value * builder.GetMaxVolume();
        }

        /// <summary>
        /// Hands the AudioSource back to the controller for a later sound.
        /// </summary>
        public void SetAllowedToUse()
        {
            SoundController.Instance.FreeSource(source);
        }

        public void Destroy()
        {
            StopRepeating();
            foreach (var effect in effects) effect.Destroy();
            Object.Destroy(source.gameObject);
        }

        private void StopRepeating()
        {
            if (repeating != null) SoundController.Instance.StopCoroutine(repeating);
            repeating = null;
        }
    }
}
