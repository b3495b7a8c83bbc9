using UnityEngine;
/// <summary>
/// Plays the menu theme on a repeating timer while the "MusicOn" preference is "True", and disables
/// the AudioSource while it is "False".
/// </summary>
public class MenuControls : MonoBehaviour {
	public AudioClip MenuThemeMusic;
    public AudioClip btnClickSound;
    private bool musicCheck = true;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        if (PlayerPrefs.GetString("MusicOn") == "False")
        {
            GetComponent<AudioSource>().enabled = false;
            musicCheck = true;
            CancelInvoke("themeMusic");
        }
        if (PlayerPrefs.GetString("MusicOn") == "True")
        {
            GetComponent<AudioSource>().enabled = true;

            // musicCheck stops a new InvokeRepeating from being added every frame; it is set again
            // when music is switched off, which also cancels the repeat, so switching back on starts
            // the only one.
            if (musicCheck)
            {
                // Starts now and repeats every 25 seconds until music is switched off.
                InvokeRepeating("themeMusic", 0, 25);
                musicCheck = false;
            }
        }
    }
    void themeMusic()
    {
        if (MyAudioSettings.soundEffects == 1)
        {
            audio.PlayOneShot(MenuThemeMusic, 1.0f);
        }
    }
}
