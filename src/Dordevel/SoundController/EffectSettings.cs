/*
 * One requested effect, with its length in seconds as FadeEffect counts it.
 */
namespace Dordevel.SoundController
{
    using System;

    [Serializable]
    public class EffectSettings
    {
        public Effect Effect;
        public float Duration;
    }
}
