using UnityEngine;

/// <summary>
/// Sits on the scene's music object and pauses or resumes its AudioSource to follow the music setting.
/// </summary>
public class PlaySound : MonoBehaviour
{
	static PlaySound music;

	void Awake()
	{
		music = this;
	}

	public static void BgMusicCheck()
	{
		if (MyAudioSettings.background == 1)
		{
			music.audio.UnPause();
		}
		else
		{
			music.audio.Pause();
		}
	}

	public static void PauseBgMusic()
	{
		music.audio.Pause();
	}
}
