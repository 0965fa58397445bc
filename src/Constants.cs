using UnityEngine;

/// <summary>
/// The player's two sound settings, saved in PlayerPrefs; both are on until the player turns them off.
/// </summary>
public static class Constants
{
	public static bool isMusicOn()
	{
		return PlayerPrefs.GetInt("MusicStatus", 1) == 1;
	}

	public static bool isAudioOn()
	{
		return PlayerPrefs.GetInt("AudioStatus", 1) == 1;
	}
}
