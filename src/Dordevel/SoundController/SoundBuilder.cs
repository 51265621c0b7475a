/*
 * Chained setters collect one sound's settings; Build takes an AudioSource from the controller,
 * puts the clip and position on it and wraps it in a Sound, which reads the same getters back. The
 * source is taken on first request and kept, so GetAudioSource before and inside Build gives the
 * same one. Reset restores the defaults but keeps that source.
 */
namespace Dordevel.SoundController
{
    using System.Collections.Generic;
    using System;
    using UnityEngine;

    /// <summary>
    /// The settings of one clip's sound. By default it plays once, at full volume, in 2D, with no
    /// effects.
    /// </summary>
    public class SoundBuilder : ISoundBuilder
    {
        private readonly SoundController controller;
        private readonly AudioClip clip;
        private readonly SoundResources.Group group;
        private int repeats;
        private float volume;
        private List<EffectSettings> effects;
        private Vector3? position;
        private Action onComplete;
        private AudioSource source;

        public SoundBuilder(SoundController controller, AudioClip clip, SoundResources.Group group)
        {
            this.controller = controller;
            this.clip = clip;
            this.group = group;
            Reset();
        }

        /// <summary>
        /// 0, the default here, makes Sound loop the clip for ever.
        /// </summary>
        public ISoundBuilder SetRepeats(int repeats = 0)
        {
            this.repeats = repeats;
            return this;
        }

        public ISoundBuilder SetVolume(float volume)
        {
            this.volume = volume;
            return this;
        }

        public ISoundBuilder SetEffect(Effect effect, float duration = 0)
        {
            // Each call appends, so two calls give two effects; Sound gets this same list.
            effects.Add(new EffectSettings {Effect = effect, Duration = duration});
            return this;
        }

        public ISoundBuilder Set3DPosition(Vector3 position)
        {
            this.position = position;
            return this;
        }

        public ISoundBuilder SetOnCompleteListener(Action onComplete)
        {
            this.onComplete = onComplete;
            return this;
        }

        public int GetRepeats()
        {
            return repeats;
        }

        public float GetVolume()
        {
            return volume;
        }

        public float GetMaxVolume()
        {
            // Read at each call, so a newly saved group volume applies at the next Play or
            // SetVolume.
            return controller.GetVolume(group);
        }

        public List<EffectSettings> GetEffects()
        {
            return effects;
        }

        public Vector3 Get3DPosition()
        {
            return position ?? Vector3.zero;
        }

        public AudioSource GetAudioSource()
        {
            return source ?? (source = controller.GetFreeSource());
        }

        public Action GetOnCompleteListener()
        {
            return onComplete;
        }

        public ISound Build()
        {
            var audioSource = GetAudioSource();
            audioSource.clip = clip;
            // With a position the sound plays there, in 3D.
            audioSource.spatialBlend = position.HasValue ? 1 : 0;
            // A 2D sound's transform is still moved, to Vector3.zero.
            audioSource.transform.position = Get3DPosition();
            // Sound keeps this builder and reads repeats, group volume and the listener again at
            // each Play, but volume, effects and source only now.
            return new Sound(this);
        }

        public void Reset()
        {
            repeats = 1;
            volume = 1;
            // A new list, so a Sound already built keeps the old one.
            effects = new List<EffectSettings>();
            position = null;
            onComplete = null;
        }
    }
}
