/*
 * Level selection screen for the selected city. Start instantiates that city's prefab and keeps
 * its LevelsUIController, and the arrow buttons forward paging to it. Next hides the description
 * and top-bar panels, shows the loading screen and an interstitial if an ad object exists, then
 * loads the gameplay scene.
 */
using UnityEngine;

public class MissionSubUIController : MonoBehaviour {
	
	
	LevelsUIController levelsUIControllerInstance;
	
	public GameObject TimerLbl;
	public GameObject LevelStartBtn;
	
	public GameObject energy_Panel;
	
	public GameObject Level_Des_Panel;
	
	public GameObject topBar;
	
	public GameObject loadingScreen;
	
	void Start () 
	{
		InitializeCityMissions();
	}
	
	void InitializeCityMissions()
	{
		int levelNumber = Singleton<MissionController>.Instance.selectedMission;
		Debug.Log("levelNumber " + levelNumber);
		// Mission 2, for example, loads UIPrefab/City_2. Renaming the copy drops Unity's "(Clone)"
		// suffix, so LevelClick can find it by the exact name "City_2".
		GameObject AllChildObj = Instantiate(Resources.Load("UIPrefab/City_" + levelNumber)) as GameObject;
		AllChildObj.transform.parent =this.gameObject.transform;
		AllChildObj.transform.localScale = Vector3.one;
		AllChildObj.name = "City_" + levelNumber;
		
		levelsUIControllerInstance = AllChildObj.GetComponent<LevelsUIController>();
	}
	
	public void LeftArrowClicked()
	{
		levelsUIControllerInstance.LeftArrowClickUpdatePanelCounterValue();	
		levelsUIControllerInstance.UpdatePanel();
	}
	
	public void RightArrowClicked()
	{
		levelsUIControllerInstance.RightArrowClickUpdatePanelCounterValue();
		levelsUIControllerInstance.UpdatePanel();
	}
	
	public void BackBtnClicked()
	{
		Application.LoadLevel("MissionSelection");
	}
	
	public void NextBtnClicked()
	{
		// Both panels are found by name and hidden through alpha only when present, so a missing
		// one is skipped.
		Level_Des_Panel = GameObject.Find("LevelsDescription_Panel");
		if(Level_Des_Panel != null)
		{
			Level_Des_Panel.GetComponent<UIPanel>().alpha = 0;
		}
		
		topBar = GameObject.Find("TopBar");
		if(topBar != null)
		{
			topBar.GetComponent<UIPanel>().alpha = 0;
		}
		
		loadingScreen.SetActive(true);
		
		if(GameObject.Find("GoogleMobileAdsObj") != null)
		{
			GameObject.Find("GoogleMobileAdsObj").SendMessage("ShowInterstitial");
		}
		
		EnergyCount();
		
	}
	
	void EnergyCount()
	{
		Application.LoadLevel("GamePlay");
	}
	
	void InitializeEnergyPanel()
	{
		GameObject EnergyPanelObj = Instantiate (Resources.Load("UIPrefab/EnergyRefill_Panel")) as GameObject;
		EnergyPanelObj.transform.parent = this.gameObject.transform;
		EnergyPanelObj.transform.localScale = Vector3.one;
	}
	
	
	
}
