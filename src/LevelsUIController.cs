/*
 * Runs the level grid of one city. On start it unlocks as many level buttons as MissionController
 * reports for the selected mission. It pages among three panels through a counter that
 * MissionSubUIController's arrow handlers change before calling UpdatePanel. DisableAllPressedImg
 * and ShowSelectedLevel keep one pressed image lit.
 */
using UnityEngine;

public class LevelsUIController : MonoBehaviour {
	
	public GameObject mission_1_panel_1;
	public GameObject mission_1_panel_2;
	public GameObject mission_1_panel_3;
	private int panelCounter;
	
	public Texture UnlockLevelImg;
	public GameObject[] LevelBtnPressedArray;
	public GameObject [] LevelBtnArray;
	// Use this for initialization
	void Start () {
		// The counter ranges from 1 to 3, matching the three mission_1_panel fields; 1 is the
		// panel shown first.
		panelCounter = 1;
		UpdateLevelsToUnlocked();
	}
	
	public void DisableAllPressedImg()
	{
		for(int i=0;i<LevelBtnPressedArray.Length;i++)
		{
			LevelBtnPressedArray[i].SetActive(false);
		}
	}
	
	public void ShowSelectedLevel(int imgSelectedIndex)
	{
		DisableAllPressedImg();
		LevelBtnArray[imgSelectedIndex].GetComponent<UITexture>().mainTexture = UnlockLevelImg;
		LevelBtnPressedArray[imgSelectedIndex].SetActive(true);
	}
	
	void UpdateLevelsToUnlocked()
	{
		int levels = Singleton<MissionController>.Instance.GetTotalLevelsUnlockedOfSelectedMission();
		
		Debug.Log("TotalLevelsToUnlock " + levels);
		
		// Unlocking swaps in the unlocked texture and enables the collider on the button's parent,
		// which makes the level clickable. LevelBtnArray needs at least as many entries as there
		// are unlocked levels.
		for(int i=0;i<levels;i++)
		{
			
		   LevelBtnArray[i].GetComponent<UITexture>().mainTexture = UnlockLevelImg;
		   LevelBtnArray[i].transform.parent.GetComponent<BoxCollider>().enabled = true;
		}
		
	}
	
	public void RightArrowClickUpdatePanelCounterValue()
	{
		// Stops at 3, so pressing right on the last panel does nothing; the left handler stops at
		// 1 in the same way.
		if(panelCounter != 3)
		{
		  panelCounter++;
		}

	}
	
	public void LeftArrowClickUpdatePanelCounterValue()
	{
		if(panelCounter != 1)
		{
			panelCounter--;
		}
		 
	}
	
	public void UpdatePanel()
	{
		// Paging moves one step at a time, so each branch shows the current panel and hides the
		// neighbours the previous step could have left visible.
		if(panelCounter == 1)
		{
			ShowPanel(mission_1_panel_1);
			HidePanel(mission_1_panel_2);		
		}
		else if(panelCounter == 2)
		{
			ShowPanel(mission_1_panel_2);
			HidePanel(mission_1_panel_1);
			HidePanel(mission_1_panel_3);

		}
		else if(panelCounter == 3)
		{
			ShowPanel(mission_1_panel_3);
			HidePanel(mission_1_panel_2);
		}
	}
	
	void ShowPanel(GameObject missionPanelObj)
	{
		missionPanelObj.SetActive(true);
		missionPanelObj.GetComponent<TweenRotation>().Play(true);
	}
	
	void HidePanel(GameObject missionPanelObj)
	{
		missionPanelObj.SetActive(false);
		missionPanelObj.GetComponent<TweenRotation>().Play(false);
	}
	
}
