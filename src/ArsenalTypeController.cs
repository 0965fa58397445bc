/*
 * Drives a gun-selection screen. Rifle buttons A to D map to indices 0 to 3 and prefab names Gun0
 * to Gun3. Each click plays a sound, destroys the gun model shown before, creates the new one
 * under gunInitParent, refreshes stats through WeaponsController and fills the buy button's coin
 * and diamond prices. The buy handlers read those prices back from the labels and ask StoreManager
 * whether they can be paid. They then open either the confirmation panel or a not-enough-currency
 * panel. Start must run before any click, since it finds the sound manager and the panel host by
 * name.
 */
using UnityEngine;

public class ArsenalTypeController : MonoBehaviour {

	public GameObject gunInitParent;
	public GameObject gun_buy_btn;
	public GameObject GunBuy_CoinLbl,GunBuy_DiamondLbl;
	/// <summary>
	/// Scene object found in Start; it carries the confirmation and not-enough-currency panel
	/// components that the panel helpers call.
	/// </summary>
	GameObject RunTimePanelsShow;
	MusicControllerUI musicControllerInstance;
	/// <summary>
	/// Model currently on screen; each rifle click destroys it before creating the next, so one
	/// click leaves one gun shown.
	/// </summary>
	GameObject SavePreGunObj;

	// Use this for initialization
	void Start () {

		musicControllerInstance = GameObject.Find ("SoundManager").GetComponent<MusicControllerUI> ();
		RunTimePanelsShow = GameObject.Find ("RunTimePanelsShow");
	}


	/// <summary>
	/// lblVal is the price text and imgVal names the currency icon; the panel is initialized before
	/// its label and image are set.
	/// </summary>
	void ConfirmationPanelShow(string lblVal,string imgVal)
	{
		RunTimePanelsShow.GetComponent<ConfirmationController> ().InitializeConfirmationPanel ();
		RunTimePanelsShow.GetComponent<ConfirmationController> ().SetLabelText (lblVal);
		RunTimePanelsShow.GetComponent<ConfirmationController> ().SetImage (imgVal);
	}
	void CoinPanelShow()
	{		
		RunTimePanelsShow.GetComponent<NotEnoughCoins> ().InitializeCoinsPanel ();
	}
	void JemsPanelShow()
	{
		RunTimePanelsShow.GetComponent<NotEnoughJems> ().InitializeJemsPanel ();
	}

	public void RifleABtnClicked()
	{
		musicControllerInstance.playBtnClickSound ();
		DestroyPreGun (SavePreGunObj);

		// InitializeGun records the gun as selected in WeaponsController before GetGunStatsUI is
		// called.
		InitializeGun ("Gun0");
		Singleton<WeaponsController>.Instance.GetGunStatsUI ();
		// Index 0 matches Gun0, because AssignBuyingValue builds the gun name from the same
		// number.
		AssignBuyingValue (0);
		if(GameObject.Find("GoogleMobileAdsObj") != null){
		}
	}
	public void RifleBBtnClicked()
	{
		musicControllerInstance.playBtnClickSound ();
		DestroyPreGun (SavePreGunObj);
		InitializeGun ("Gun1");
		Singleton<WeaponsController>.Instance.GetGunStatsUI ();
		AssignBuyingValue (1);
		if(GameObject.Find("GoogleMobileAdsObj") != null){
		}
	}
	public void RifleCBtnClicked()
	{
		musicControllerInstance.playBtnClickSound ();
		DestroyPreGun (SavePreGunObj);
		InitializeGun ("Gun2");
		Singleton<WeaponsController>.Instance.GetGunStatsUI ();
		AssignBuyingValue (2);
		if(GameObject.Find("GoogleMobileAdsObj") != null){
		}
	}
	public void RifleDBtnClicked()
	{
		musicControllerInstance.playBtnClickSound ();
		DestroyPreGun (SavePreGunObj);		
		InitializeGun ("Gun3");
		Singleton<WeaponsController>.Instance.GetGunStatsUI ();
		AssignBuyingValue (3);
		if(GameObject.Find("GoogleMobileAdsObj") != null){
		}
	}
	public void CoinBuyBtnClicked()
	{		
		musicControllerInstance.playBtnClickSound ();		
		PlayerPrefs.SetString ("ComingFromWhichScreen", "GunSelection");
		// The price comes from the label text set by AssignBuyingValue, so a label reset to 0 by
		// BuyBtnshowOrHide is parsed as 0.
		string gunBuy_CoinLbl = GunBuy_CoinLbl.GetComponent<UILabel> ().text;
		if(GameObject.Find("GoogleMobileAdsObj") != null){
		}
		if(Singleton<StoreManager>.Instance.canBuyCoinsItem(int.Parse(gunBuy_CoinLbl)))
		{
			ConfirmationPanelShow (gunBuy_CoinLbl, "coin_icon");
			// Currency and price are kept in PlayerPrefs under ButtonName and updateValue to be
			// read after the confirmation panel opens.
			PlayerPrefs.SetString ("ButtonName", "coin_button");
			PlayerPrefs.SetInt ("updateValue", int.Parse(gunBuy_CoinLbl));
			Debug.Log ("buy with coin");
		}
		else 
		{
			CoinPanelShow ();
			Debug.Log ("buy coins ");
		}

	}

	public void JemBuyBtnClicked()
	{
		musicControllerInstance.playBtnClickSound ();
		if(GameObject.Find("GoogleMobileAdsObj") != null){
		}
		PlayerPrefs.SetString ("ComingFromWhichScreen", "GunSelection");
		string gunBuy_DiamondLbl = GunBuy_DiamondLbl.GetComponent<UILabel> ().text;
		if(Singleton<StoreManager>.Instance.canBuyJemsItem(int.Parse(gunBuy_DiamondLbl)))
		{
			ConfirmationPanelShow (gunBuy_DiamondLbl, "jem_icon");
			PlayerPrefs.SetString ("ButtonName", "jem_button");
			PlayerPrefs.SetInt ("updateValue", int.Parse(gunBuy_DiamondLbl));
			Debug.Log ("buy with diamond");
		}
		else 
		{
			JemsPanelShow ();
			Debug.Log ("buy coins or diamonds");
		}
	}

	/// <summary>
	/// Both price labels go back to 0 whatever val is.
	/// </summary>
	public void BuyBtnshowOrHide(bool val)
	{
		gun_buy_btn.SetActive (val);
		GunBuy_CoinLbl.GetComponent<UILabel> ().text = "0";
		GunBuy_DiamondLbl.GetComponent<UILabel> ().text = "0";
	}
	/// <summary>
	/// val is both the GunModelArray index and the name suffix. For example, 2 checks Gun2 and, if
	/// not owned, shows the button with that model's CoinRateOfGunBuy and DiamondRateOfGunBuy; an
	/// owned gun hides it.
	/// </summary>
	public void AssignBuyingValue(int val)
	{
		if(!Singleton<WeaponsController>.Instance.IsGunBuyAlready("Gun"+val))
		{
			gun_buy_btn.SetActive (true);
			GunBuy_CoinLbl.GetComponent<UILabel> ().text = Singleton<WeaponsController>.Instance.GunModelArray[val].GetComponent<GunsModel>().CoinRateOfGunBuy.ToString();
			GunBuy_DiamondLbl.GetComponent<UILabel> ().text = Singleton<WeaponsController>.Instance.GunModelArray[val].GetComponent<GunsModel>().DiamondRateOfGunBuy.ToString();
		}
		else 
		{
			gun_buy_btn.SetActive (false);
		}
	}

	void SaveCurrentGunOnScreen(string gunName)
	{
		PlayerPrefs.SetString ("SaveCurrentGunOnScreen", gunName);
	}
	public string GetCurrentGunOnScreen()
	{
		return PlayerPrefs.GetString ("SaveCurrentGunOnScreen");
	}
	public void InitializeGun(string gunName)
	{
		GameObject WeaponObj = Instantiate(Resources.Load("UIPrefab/"+gunName),transform.position, transform.rotation) as GameObject;
		WeaponObj.transform.parent = gunInitParent.transform;
		// Gun3 gets its own local offset; every other gun shares one.
		if(gunName == "Gun3"){
			WeaponObj.transform.localPosition = new Vector3(-0.02f,0.38f,-1.21f);
		}else{
			WeaponObj.transform.localPosition = new Vector3(-0.02f,0.18f,-1.1f);
		}
		WeaponObj.transform.localScale = new Vector3(1f,1f,1f);
		// Kept so the next rifle click or CheckToDestroyPreGunIfNotBuy can destroy it.
		SavePreGunObj = WeaponObj;
		// The name goes both to PlayerPrefs, read back by GetCurrentGunOnScreen, and to
		// WeaponsController.
		SaveCurrentGunOnScreen(gunName);
		Singleton<WeaponsController>.Instance.SaveSelectedGun (gunName);
	}
	void DestroyPreGun(GameObject preGunObj)
	{
		Destroy (preGunObj);

	}
	/// <summary>
	/// Removes the shown model but leaves the saved gun name in PlayerPrefs.
	/// </summary>
	public void CheckToDestroyPreGunIfNotBuy()
	{
		Destroy (SavePreGunObj);
	}
}
