/*
 * Keeps this object at target plus offset each frame and loops rainSoundclip on an AudioSource
 * added in Start. The sound is muted while the time scale or the mixer volume is zero and at full
 * volume otherwise.
 */
using UnityEngine;

public class weatherFollow : MonoBehaviour {
	public Transform target;
	public Vector3 offset;
	public AudioClip rainSoundclip;
	AudioSource rainaudio;
	// Use this for initialization
	void Start () {
		rainaudio = gameObject.AddComponent<AudioSource>();
		rainaudio.loop = true;
		rainaudio.clip = rainSoundclip;
		rainaudio.Play();
	}
	
	// Update is called once per frame
	void Update () {
		transform.position = target.position + offset;

        if (TimeManager.scale != 0f && PersistentAudioSettings.MixerVolume != 0f)
        {
            rainaudio.volume = 1.0f;
        }
        else
        {
            rainaudio.volume = 0f;
        }
    }
}
