namespace Dordevel.SoundController
{
    using System;
    using System.Collections.Generic;
    using UnityEngine;

    /// <summary>
    /// Makes the game's sounds from the scene's clips. One instance is kept through scene loads, so
    /// that a sound's AudioSource, on a child of it, outlives a reload.
    /// </summary>
    public class SoundController : MonoBehaviour, ISoundController
    {
        public static SoundController Instance { get; private set; }

        [SerializeField]
        private SoundResources resources;

        private readonly List<AudioSource> freeSources = new List<AudioSource>();

        private void Awake()
        {
            if (Instance == null) Instance = this;
            // A later copy, for example after a scene reload, removes itself.
            if (Instance != this)
            {
                DestroyImmediate(this);
                return;
            }

            DontDestroyOnLoad(gameObject);
        }

        public ISoundBuilder CreateSound(SoundName name)
        {
            return CreateSound(name.ToString());
        }

        public ISoundBuilder CreateSound(string name)
        {
            var clip = Array.Find(resources.music, c => c.name == name);
            if (clip != null) return new SoundBuilder(this, clip, SoundResources.Group.Music);
            return new SoundBuilder(this, Array.Find(resources.sounds, c => c.name == name), SoundResources.Group.Sounds);
        }

        /// <summary>
        /// The player's volume for the group, saved under the group's name; 1 when none is saved.
        /// </summary>
        public float GetVolume(SoundResources.Group group)
        {
            return PlayerPrefs.GetFloat(group.ToString(), 1);
        }

        /// <summary>
        /// A source that a sound has handed back, else a new one on a child object.
        /// </summary>
        public AudioSource GetFreeSource()
        {
            if (freeSources.Count == 0)
            {
                var child = new GameObject("Sound");
                child.transform.SetParent(transform);
                return child.AddComponent<AudioSource>();
            }

            var source = freeSources[freeSources.Count - 1];
            freeSources.RemoveAt(freeSources.Count - 1);
            return source;
        }

        public void FreeSource(AudioSource source)
        {
            freeSources.Add(source);
        }
    }
}
