/*
 * Handles a tap on a level button: it records the level, makes it MissionController's selected
 * level, reveals the description panel and lights that button's pressed image. Start must run
 * first, because it finds the city's LevelsUIController and the description panel by name.
 */
using UnityEngine;

public class LevelClick : MonoBehaviour {
	
	GameObject level_heading_lbl;
	GameObject level_des_lbl;
	GameObject reward_coins;
	
	public string levelHeading = string.Empty;
	public string levelDes = string.Empty;
	public string LevelNumber = string.Empty;
	public string RewardCoins = string.Empty;
	
	public GameObject Level_Des_Panel;
	
	LevelsUIController levelUIControllerInstance;
	
	void Start()
	{
		
		levelUIControllerInstance = GameObject.Find("City_" + Singleton<MissionController>.Instance.selectedMission).GetComponent<LevelsUIController>();
		
		Level_Des_Panel = GameObject.Find("LevelsDescription_Panel");
		Level_Des_Panel.GetComponent<UIPanel>().alpha = 0;
	}
	
	public void LevelClicked()
	{
		// LevelNumber must have digits after an underscore. "Level_4" sets selectedLevel to 4 and
		// lights pressed image 3, because that array is zero-based. Without an underscore or
		// digits, the split index or the conversion throws.
		string[] splitedString = LevelNumber.Split(new char[] { '_' });
		
		PlayerPrefs.SetString("CurrentLevelClicked",LevelNumber);
		Singleton<MissionController>.Instance.selectedLevel = System.Convert.ToInt32(splitedString[1]);
		AssignLevelDescription();
		
		levelUIControllerInstance.DisableAllPressedImg();
		int pressedImgIndex = Singleton<MissionController>.Instance.selectedLevel;
		pressedImgIndex--;
		levelUIControllerInstance.LevelBtnPressedArray[pressedImgIndex].SetActive(true);
	}
	
	void AssignLevelDescription()
	{
		Level_Des_Panel.GetComponent<UIPanel>().alpha = 1;
		
	}
}
