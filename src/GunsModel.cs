/*
 * Stores and reads per-gun upgrade progress in PlayerPrefs, under keys prefixed with GunName, and
 * looks up the progress-bar value and cost for one stat's current upgrade index.
 * SplitGunStatsValue picks a stat and reads this component's saved index for it. The matching Read
 * method then takes that index into the arrays of the gun that WeaponsController currently
 * selects. It saves the pair under one shared key, where GetGunArrayReadValues can fetch it.
 * Missing keys read as 0, so a new gun starts every index and stat at the first entry.
 */
using UnityEngine;

public class GunsModel : MonoBehaviour
{
	public int gunZoomMin;
	public int gunRangeMin;
	public int gunStabilityMin;
	public int gunClipSizeMin;
	
	public string GunName = string.Empty;
	
	/// <summary>
	/// Per-upgrade tables indexed by a stat's saved upgrade index. Each Read method reads a
	/// ProgBarUI array and its Cost array at the same index, so both arrays of a stat must cover
	/// every index the saved value can reach.
	/// </summary>
	public int[] ZoomProgBarUI;
	public int[] RangeProgBarUI;
	public int[] StabilityProgBarUI;
	public int[] ClipSizeProgBarUI;
	
	public int CoinRateOfGunBuy;
	public int DiamondRateOfGunBuy;
	
	public int[] ZoomCost;
	public int[] RangeCost;
	public int[] StabilityCost;
	public int[] ClipSizeCost;
	
	/// <summary>
	/// 0 selects zoom, 1 range, 2 stability and 3 clip size; any other value reads and saves
	/// nothing. For example, with a saved range index of 2, a value of 1 reads RangeProgBarUI[2]
	/// and RangeCost[2].
	/// </summary>
	public void SplitGunStatsValue(int readReqValue)
	{
		if(readReqValue == 0)
		{
			ReadZoomArray(GetZoomIndex());
		}
		else if(readReqValue == 1)
		{
			Debug.Log("GetRangeIndex(1) " + GetRangeIndex());
			ReadRangeArray(GetRangeIndex());
		}
		else if(readReqValue ==2)
		{
			ReadStabilityArray(GetStabilityIndex());
		}
		else if(readReqValue ==3)
		{
			ReadClipSizeArray(GetClipSizeIndex());
		}
	}
	
	/// <summary>
	/// The index comes from the caller, but the arrays belong to whichever gun WeaponsController's
	/// GetGunIndex points at, which need not be this component. An index past the array end throws
	/// IndexOutOfRangeException. The three Read methods below work the same way.
	/// </summary>
	public void ReadZoomArray (int readArrayIndexVal)
	{
		int ui = Singleton<WeaponsController>.Instance.GunModelArray[Singleton<WeaponsController>.Instance.GetGunIndex()].GetComponent<GunsModel>().ZoomProgBarUI[readArrayIndexVal];
		int cost = Singleton<WeaponsController>.Instance.GunModelArray[Singleton<WeaponsController>.Instance.GetGunIndex()].GetComponent<GunsModel>().ZoomCost[readArrayIndexVal];
		
		SaveGunArrayReadValues(ui,cost);
	}
	
	public void ReadRangeArray (int readArrayIndexVal)
	{
		int ui = Singleton<WeaponsController>.Instance.GunModelArray[Singleton<WeaponsController>.Instance.GetGunIndex()].GetComponent<GunsModel>().RangeProgBarUI[readArrayIndexVal];
		int cost = Singleton<WeaponsController>.Instance.GunModelArray[Singleton<WeaponsController>.Instance.GetGunIndex()].GetComponent<GunsModel>().RangeCost[readArrayIndexVal];
		
		SaveGunArrayReadValues(ui,cost);
		
	}
	
	public void ReadStabilityArray (int readArrayIndexVal)
	{
		int ui = Singleton<WeaponsController>.Instance.GunModelArray[Singleton<WeaponsController>.Instance.GetGunIndex()].GetComponent<GunsModel>().StabilityProgBarUI[readArrayIndexVal];
		int cost = Singleton<WeaponsController>.Instance.GunModelArray[Singleton<WeaponsController>.Instance.GetGunIndex()].GetComponent<GunsModel>().StabilityCost[readArrayIndexVal];
		
		SaveGunArrayReadValues(ui,cost);
		
	}
	
	public void ReadClipSizeArray (int readArrayIndexVal)
	{
		int ui = Singleton<WeaponsController>.Instance.GunModelArray[Singleton<WeaponsController>.Instance.GetGunIndex()].GetComponent<GunsModel>().ClipSizeProgBarUI[readArrayIndexVal];
		int cost = Singleton<WeaponsController>.Instance.GunModelArray[Singleton<WeaponsController>.Instance.GetGunIndex()].GetComponent<GunsModel>().ClipSizeCost[readArrayIndexVal];
		
		SaveGunArrayReadValues(ui,cost);
		
	}
	
	public void SaveGunArrayReadValues(int ui,int cost)
	{
		// Every gun and stat share this one key, so each read overwrites the previous pair; read
		// it back with GetGunArrayReadValues before the next read. For example, ui 40 and cost 500
		// are stored as "40-500".
		PlayerPrefs.SetString("UIAndCostValues",ui + "-" + cost); //// save the both values in string format as 'ui - cost'
	}
	
	public string GetGunArrayReadValues()
	{
		return PlayerPrefs.GetString("UIAndCostValues");
	}
	
	
	public void SetZoomIndex(int zoom)
	{
		 // Each gun keeps its own values because the key starts with GunName: a gun named X stores
		 // under "XZoomIndex". The Index keys hold upgrade positions, and the plain Zoom, Range,
		 // Stability and ClipSize keys below are separate values.
		 PlayerPrefs.SetInt(GunName + "ZoomIndex",zoom);
	}
	
	public int GetZoomIndex()
	{
		return PlayerPrefs.GetInt(GunName + "ZoomIndex",0);
	}
	
	
	public void SetRangeIndex(int range)
	{
		 PlayerPrefs.SetInt(GunName + "RangeIndex",range);
	}
	
	public int GetRangeIndex()
	{
		 return PlayerPrefs.GetInt(GunName + "RangeIndex",0);
	}
	
	
	public void SetStabilityIndex(int stability)
	{
		PlayerPrefs.SetInt(GunName + "StabilityIndex",stability);
	}
	
	public int GetStabilityIndex()
	{
		return PlayerPrefs.GetInt(GunName + "StabilityIndex",0);
	}
	
	
	public void SetClipSizeIndex(int clipsize)
	{
		PlayerPrefs.SetInt(GunName + "ClipSizeIndex" ,clipsize);
	}
	
	public int GetClipSizeIndex()
	{
		return PlayerPrefs.GetInt(GunName + "ClipSizeIndex",0);
	}
	
	
	
	public void SetGunZoom(int val)
	{
		 PlayerPrefs.SetInt(GunName + "Zoom",val);
	}
	
	public int GetGunZoom()
	{
		return PlayerPrefs.GetInt(GunName + "Zoom",0);
	}
	
	public void SetGunRange(int val)
	{
		PlayerPrefs.SetInt(GunName + "Range",val);
	}
	
	public int GetGunRange()
	{
		return PlayerPrefs.GetInt(GunName + "Range",0);
	}
	
	public void SetGunStability(int val)
	{
		PlayerPrefs.SetInt(GunName + "Stability",val);
	}
	
	public int GetGunStability()
	{
		return PlayerPrefs.GetInt(GunName + "Stability",0);
	}
	
	public void SetGunClipSize(int val)
	{
		PlayerPrefs.SetInt(GunName + "ClipSize",val);
	}
	
	public int GetGunClipSize()
	{
		return PlayerPrefs.GetInt(GunName + "ClipSize",0);
	}
	
	
	
}
