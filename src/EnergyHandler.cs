using UnityEngine;

/// <summary>
/// The player's energy, saved in PlayerPrefs; 0 until it is first refilled.
/// </summary>
public static class EnergyHandler
{
	public static int GetEnergy()
	{
		return PlayerPrefs.GetInt("Energy", 0);
	}

	public static void SetEnergy(int energy)
	{
		PlayerPrefs.SetInt("Energy", energy);
	}
}
