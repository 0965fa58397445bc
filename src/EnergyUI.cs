using UnityEngine;

public class EnergyUI : MonoBehaviour
{
	public GameObject[] EnergyIcons;

	/// <summary>
	/// The first GetEnergy() icons are on and the rest off.
	/// </summary>
	public void PlusOrMinusEnergyLevel()
	{
		for(int i = 0; i < EnergyIcons.Length; i++)
		{
			EnergyIcons[i].SetActive(i < EnergyHandler.GetEnergy());
		}
	}
}
