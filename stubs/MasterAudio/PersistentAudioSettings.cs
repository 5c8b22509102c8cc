// Stand-in for MasterAudio's PersistentAudioSettings: the mixer volume, kept in PlayerPrefs like the plug-in does (1 until set).
using UnityEngine;

public static class PersistentAudioSettings
{
    public static float MixerVolume
    {
        get { return PlayerPrefs.GetFloat("MA_mixerVolume", 1f); }
        set { PlayerPrefs.SetFloat("MA_mixerVolume", value); }
    }
}
