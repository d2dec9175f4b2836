// Stand-in for FEEL's MMSoundManager (MoreMountains.Tools asset package, not available here).
using UnityEngine;

namespace MoreMountains.Tools
{
    /// <summary>The sound manager singleton: keeps the master, music and sfx volumes (there is no audio here).</summary>
    public class MMSoundManager : MonoBehaviour
    {
        private static MMSoundManager instance;

        /// <summary>The manager; created on first use (and again after the previous one was destroyed).</summary>
        public static MMSoundManager Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = Object.FindObjectOfType<MMSoundManager>();
                }
                if (instance == null)
                {
                    GameObject host = new GameObject("MMSoundManager");
                    Object.DontDestroyOnLoad(host);
                    instance = host.AddComponent<MMSoundManager>();
                }
                return instance;
            }
        }

        /// <summary>Stand-in only: the master volume last set (0..1 and above).</summary>
        public float MasterVolume { get; private set; } = 1f;

        /// <summary>Stand-in only: the music track volume last set.</summary>
        public float MusicVolume { get; private set; } = 1f;

        /// <summary>Stand-in only: the sfx track volume last set.</summary>
        public float SfxVolume { get; private set; } = 1f;

        /// <summary>Sets the master volume.</summary>
        public void SetVolumeMaster(float newVolume)
        {
            MasterVolume = newVolume;
        }

        /// <summary>Sets the music track volume.</summary>
        public void SetVolumeMusic(float newVolume)
        {
            MusicVolume = newVolume;
        }

        /// <summary>Sets the sfx track volume.</summary>
        public void SetVolumeSfx(float newVolume)
        {
            SfxVolume = newVolume;
        }
    }
}
