using UnityEngine;

/// <summary>
/// The sound and music settings (1 on, 0 off), read at first use from the "SoundOn" and "MusicOn"
/// preferences, where "False" is off and anything else on.
/// </summary>
public static class MyAudioSettings
{
	static int? sound;
	static int? music;

	public static int soundEffects
	{
		get { return sound ?? (int)(sound = PlayerPrefs.GetString("SoundOn") == "False" ? 0 : 1); }
		set { sound = value; }
	}

	public static int background
	{
		get { return music ?? (int)(music = PlayerPrefs.GetString("MusicOn") == "False" ? 0 : 1); }
		set { music = value; }
	}

	public static int ToggleSaveSoundEffectsSettings()
	{
		soundEffects = 1 - soundEffects;
		PlayerPrefs.SetString("SoundOn", soundEffects == 1 ? "True" : "False");
		PlayerPrefs.Save();
		return soundEffects;
	}

	public static int ToggleSaveBackgroundSoundSettings()
	{
		background = 1 - background;
		PlayerPrefs.SetString("MusicOn", background == 1 ? "True" : "False");
		PlayerPrefs.Save();
		return background;
	}
}
