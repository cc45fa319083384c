/*
 * Mutes or unmutes all game audio through the global AudioListener volume and saves the choice as
 * Audio_Status, with 1 meaning on. When the key is unset, it counts as on. Start applies the saved
 * state and Switch_Audio_Status toggles it, swapping the button sprite to match.
 */
using UnityEngine;

using UnityEngine.UI;

public class Audio_Manager : MonoBehaviour {
	public bool Audio_Enabled;
	public Image Image_Button;
	public Sprite Audio_ON , Audio_OFF;
	
	// Use this for initialization
	void Start () {
		if (PlayerPrefs.GetInt("Audio_Status",1) == 1)
		{
			Audio_Enabled = true;
			AudioListener.volume = 1;
			GetComponent<AudioSource>().Play();
			Image_Button.sprite = Audio_ON;
			
		}else{
			
			// While audio starts muted, the AudioSource is not played until the player switches
			// audio on.
			Audio_Enabled = false; 
			AudioListener.volume = 0;
			Image_Button.sprite = Audio_OFF;
		}
	
	}
	 
	public void Switch_Audio_Status () {
		if (Audio_Enabled){
			Audio_Enabled = false;
			AudioListener.volume = 0;
			
			PlayerPrefs.SetInt("Audio_Status" , 0);
			PlayerPrefs.Save();
			Image_Button.sprite = Audio_OFF;
		}
		else 
		{
			
			Audio_Enabled = true;
			AudioListener.volume = 1;

			// The source is started only if it is idle, so re-enabling does not restart playing
			// music.
			if (!GetComponent<AudioSource>().isPlaying)
			{
				GetComponent<AudioSource>().Play();
			}
			
			PlayerPrefs.SetInt("Audio_Status" , 1 );
			PlayerPrefs.Save();
			Image_Button.sprite = Audio_ON;
		}
		
		
	}

}
