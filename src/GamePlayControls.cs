using UnityEngine;



public class GamePlayControls : MonoBehaviour
{	 
	public AudioClip GamePlayThemeMusic;
	private bool musicCheck = true;
	// Use this for initialization
	void Start ()
	{				
	}
	
	 
	// Update is called once per frame
	void Update () 
	{
		// Music is turned off, and its loop cancelled, when the setting reads "False" or the mission
		// is complete; musicCheck is re-armed so a later "True" starts the loop again.
		if(PlayerPrefs.GetString("MusicOn") == "False" || GamePlayButtonsHandler.MissionCompleted)
		{ 
			this.GetComponent<AudioSource>().enabled = false;
			musicCheck = true;
			CancelInvoke("themeMusic");
		}
		else if(PlayerPrefs.GetString("MusicOn") == "True")
		{
			this.GetComponent<AudioSource>().enabled = true;
			
			if(musicCheck)
			{	
				// Replays the theme every 30 seconds until music goes off.
				InvokeRepeating("themeMusic", 0, 30 );
				
				musicCheck = false;
			}
			
		}
		
	
	}
	
	
	void themeMusic()
	{
		if(MyAudioSettings.soundEffects == 1)
		{
			audio.PlayOneShot(GamePlayThemeMusic, 1.0f);
		}
	}
	
}
