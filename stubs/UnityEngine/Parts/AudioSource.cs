// Stand-in for Unity's AudioSource: keeps its clip and settings and whether it plays; a clip of known length stops by itself unless it loops. Plays no sound.
namespace UnityEngine
{
    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool loop;
        public bool mute;
        public float volume = 1f;
        public float pitch = 1f;
        bool playing;
        float startedAt;
        float oneShotEnd = -1f;

        public bool isPlaying => (playing && !Ended(clip, startedAt)) || Time.unscaledTime < oneShotEnd;

        bool Ended(AudioClip sound, float from) => !loop && sound != null && sound.length > 0f && Time.unscaledTime - from >= sound.length;

        public void Play()
        {
            playing = true;
            startedAt = Time.unscaledTime;
        }

        public void PlayOneShot(AudioClip clip, float volumeScale = 1f)
        {
            if (clip != null && clip.length > 0f)
                oneShotEnd = Mathf.Max(oneShotEnd, Time.unscaledTime + clip.length);
        }

        public void Pause() => playing = false;

        public void Stop()
        {
            playing = false;
            oneShotEnd = -1f;
        }
    }
}
