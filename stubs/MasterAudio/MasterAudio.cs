// Stand-in for Dark Tonic's MasterAudio: plays no sound, keeps a record of every group played and which groups play on which transform.
using System.Collections.Generic;
using UnityEngine;

public static class MasterAudio
{
    public static readonly List<string> PlayedSounds = new List<string>();
    static readonly List<KeyValuePair<string, Transform>> playing = new List<KeyValuePair<string, Transform>>();

    static MasterAudio()
    {
        EngineHost.Cleared += () => { PlayedSounds.Clear(); playing.Clear(); };
    }

    public static void PlaySound(string sType, float volumePercentage = 1f, float? pitch = null, float delaySoundTime = 0f, string variationName = null, bool isChaining = false, bool isSingleSubscribedPlay = false)
    {
        PlayedSounds.Add(sType);
    }

    public static void PlaySound3DAtTransform(string sType, Transform sourceTrans, float volumePercentage = 1f, float? pitch = null, float delaySoundTime = 0f, string variationName = null)
    {
        PlayedSounds.Add(sType);
        playing.Add(new KeyValuePair<string, Transform>(sType, sourceTrans));
    }

    public static void PlaySound3DAndForget(string sType, Transform sourceTrans)
    {
        PlayedSounds.Add(sType);
    }

    public static void StopSoundGroupOfTransform(Transform trans, string sType)
    {
        playing.RemoveAll(p => p.Key == sType && p.Value == trans);
    }

    /// <summary>
    /// Only groups started by PlaySound3DAtTransform count here, and each stays playing until
    /// stopped rather than until its clip ends as in MasterAudio.
    /// </summary>
    public static bool IsSoundGroupPlaying(string sType)
    {
        playing.RemoveAll(p => p.Value == null);
        return playing.Exists(p => p.Key == sType);
    }
}
