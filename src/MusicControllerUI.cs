/*
 * Plays or stops the background AudioSource on start according to the music setting in Constants,
 * and plays the click clip at full volume only when sound is on.
 */
using UnityEngine;

public class MusicControllerUI : MonoBehaviour {
	
	public AudioSource audio_source;
	public AudioClip SoundClip;
	public AudioClip btnClickClip;
	
	// Use this for initialization
	void Start () 
	{
		CheckBackgroundMusic();
	}
	
	public void CheckBackgroundMusic()
    {
        if (Constants.isMusicOn())
        {
            audio_source.Play();
        }
        else
        {
            audio_source.Stop();
        }
    }

    public void playBtnClickSound()
    {
        if (Constants.isAudioOn())
        {
			audio.PlayOneShot(btnClickClip, 1);
        }
    }
}
