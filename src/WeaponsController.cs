using UnityEngine;

/// <summary>
/// The guns of the gun screen: GunModelArray[i] carries the GunsModel of "Gun" + i. The chosen gun and the
/// bought ones are saved in PlayerPrefs.
/// </summary>
public class WeaponsController : Singleton<WeaponsController>
{
	public GameObject[] GunModelArray;
	public UISlider[] GunStatsBars;
	public UILabel[] GunStatsCostLbls;

	public void SaveSelectedGun(string gunName)
	{
		PlayerPrefs.SetString("SelectedGun", gunName);
	}

	public int GetGunIndex()
	{
		return System.Convert.ToInt32(PlayerPrefs.GetString("SelectedGun", "Gun0").Substring(3));
	}

	/// <summary>
	/// Null where there is no gun model: an instance made outside the gun screen, or after that screen is gone.
	/// </summary>
	public GunsModel GetGunModel()
	{
		int index = GetGunIndex();
		if(GunModelArray == null || index >= GunModelArray.Length || GunModelArray[index] == null)
		{
			return null;
		}
		return GunModelArray[index].GetComponent<GunsModel>();
	}

	public bool IsGunBuyAlready(string gunName)
	{
		return PlayerPrefs.GetInt(gunName + "Bought", 0) == 1;
	}

	public void SaveGunBuy(string gunName)
	{
		PlayerPrefs.SetInt(gunName + "Bought", 1);
	}

	/// <summary>
	/// Shows the selected gun's zoom, range, stability and clip size on the stat bars and their costs on the labels.
	/// </summary>
	public void GetGunStatsUI()
	{
		GunsModel gunsModel = GetGunModel();
		for(int stat = 0; stat < 4; stat++)
		{
			gunsModel.SplitGunStatsValue(stat);
			string[] uiAndCost = gunsModel.GetGunArrayReadValues().Split('-');
			GunStatsBars[stat].value = System.Convert.ToInt32(uiAndCost[0]) / 100f;
			GunStatsCostLbls[stat].text = uiAndCost[1];
		}
	}
}
