/*
 * Plays dinoroar every 30 seconds, first after 2, when an AudioSource is attached. The button
 * toggles all game audio through AudioListener.volume and shows a matching icon.
 */
using UnityEngine;
using UnityEngine.UI;

public class soundManager : MonoBehaviour
{
	public Image soundImage;
	public Sprite soundOn;
	public Sprite SoundOff;
	public AudioSource source;
	public AudioClip dinoroar;
    // Start is called before the first frame update
    void Start()
    {
        source = GetComponent<AudioSource>();
		
		if(source != null)
		{
			InvokeRepeating("PlayRoarSound",2f,30f);
		}
    }

    void PlayRoarSound()
	{
		source.PlayOneShot(dinoroar);
	}
	
	public void OnSoundButtonClick()
	{
		// Any volume other than 0 counts as on, so the first click mutes.
		if(AudioListener.volume == 0f)
		{
			AudioListener.volume = 1f;
			soundImage.sprite = soundOn;
		}
		else
		{
			AudioListener.volume = 0f;
			soundImage.sprite = SoundOff;
		}
	}
}
