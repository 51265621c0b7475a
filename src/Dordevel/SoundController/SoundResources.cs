namespace Dordevel.SoundController
{
    using System;
    using UnityEngine;

    /// <summary>
    /// The clips that the scene gives the SoundController, one array for each group.
    /// </summary>
    [Serializable]
    public class SoundResources
    {
        public enum Group
        {
            Music,
            Sounds
        }

        public AudioClip[] music;
        public AudioClip[] sounds;
    }
}
