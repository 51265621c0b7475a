/*
 * Declares sound playback. ISoundController hands out an ISoundBuilder per sound name, and the
 * builder collects repeats, volume, effects, 3D position and a completion listener, then builds an
 * ISound. Each FadeIn or FadeOut effect is handled by an ISoundEffectProcessor initialised with
 * the AudioSource, the builder and that effect's EffectSettings.
 */
namespace Dordevel.SoundController
{
    using System.Collections.Generic;
    using System;
    using UnityEngine;

    public interface ISoundController
    {
        ISoundBuilder CreateSound(string name);

        float GetVolume(SoundResources.Group group);
    }

    public interface ISoundBuilder
    {
        /// <summary>
        /// Setters return the builder so calls chain, e.g.
        /// CreateSound(name).SetVolume(0.5f).SetRepeats().Build(), where the omitted argument
        /// passes 0.
        /// </summary>
        ISoundBuilder SetRepeats(int repeats = 0);
        ISoundBuilder SetVolume(float volume);
        ISoundBuilder SetEffect(Effect effect, float duration = 0);
        ISoundBuilder Set3DPosition(Vector3 position);
        ISoundBuilder SetOnCompleteListener(Action onComplete);
        int GetRepeats();
        float GetVolume();
        float GetMaxVolume();
        List<EffectSettings> GetEffects();
        Vector3 Get3DPosition();
        AudioSource GetAudioSource();
        Action GetOnCompleteListener();
        ISound Build();
        void Reset();
    }

    public enum Effect
    {
        FadeIn,
        FadeOut
    }

    public interface ISound
    {
        void Play(bool restartIfPlaying = false);
        void Stop();
        void ForceStop();
        bool IsPlaying();
        void SetVolume(float value);
        void SetAllowedToUse();
        void Destroy();
    }

    public interface ISoundEffectProcessor
    {
        void Init(AudioSource source, ISoundBuilder builder, EffectSettings effect);
        void OnPlay();
        bool OnStop();
        void Complete();
        void Destroy();
    }
}
