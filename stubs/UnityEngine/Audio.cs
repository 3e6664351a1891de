// Stand-in for Unity's audio. No sound is made: the source keeps its clip, volume, pitch and what it plays, for
// the scripts (and tests) to read back.
using System.Collections.Generic;

namespace UnityEngine
{
    public class AudioClip : Object
    {
        public float length = 1;
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1;
        public float pitch = 1;
        public bool loop;
        float playStart = -1;

        /// <summary>Every clip played once through PlayOneShot, with its volume, in order.</summary>
        internal readonly List<(AudioClip clip, float volume)> oneShots = new List<(AudioClip, float)>();

        public bool isPlaying
        {
            get { return clip != null && playStart >= 0 && (loop || Time.time - playStart < clip.length * (pitch == 0 ? 1 : 1 / System.Math.Abs(pitch))); }
        }

        public void Play() { playStart = Time.time; }
        public void Stop() { playStart = -1; }
        public void PlayOneShot(AudioClip clip) { PlayOneShot(clip, 1); }
        public void PlayOneShot(AudioClip clip, float volumeScale) { oneShots.Add((clip, volume * volumeScale)); }
    }
}
