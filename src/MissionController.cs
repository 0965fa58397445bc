/*
 * Global singleton holding the chosen mission (city) and level, with unlock progress kept in
 * PlayerPrefs. Selection screens write selectedMission and selectedLevel. UnLockedNextLevel reads
 * them after a win, sets the coin reward, and either unlocks the next level of the city or, after
 * the last level, the next city. Missing keys default to one unlocked city and one unlocked level.
 */
using UnityEngine;
public class MissionController : Singleton<MissionController> {
	
	[HideInInspector]
	public int selectedMission=1;
	[HideInInspector]
	public int selectedLevel=1;
	
	//*** city 1 levels = 15 ***/
	//*** city 2 levels = 10 ***/
	int[] TotalLevelsPerMission = new int[]{15,10};
	int[] TotalLevelsPerMission1 = new int[]{10,4};
	
	
	
	
	public void Initialize()
	{
		 
	}
	
	
	
	void incrementUnlockedMissions()
	{
		int totalMissionsUnlocked = GetTotalUnlockedMissions();
		// Only finishing the newest unlocked city counts here, and the newly unlocked city starts
		// with one unlocked level.
		if(selectedMission == totalMissionsUnlocked && totalMissionsUnlocked < TotalLevelsPerMission.Length) // this will increment missions unlocked, up to the last city
		{
			totalMissionsUnlocked +=1;
			PlayerPrefs.SetInt("TotalMissionsUnlocked",totalMissionsUnlocked);
			PlayerPrefs.SetInt("unlockedLevelsOfMission"+totalMissionsUnlocked,1);
		}
		
	}
	
	public int  GetTotalUnlockedMissions()
	{
		return PlayerPrefs.GetInt("TotalMissionsUnlocked",1);
	}
	
	public int GetTotalLevelsUnlockedOfSelectedMission()
	{
		Debug.Log("Total " + PlayerPrefs.GetInt("unlockedLevelsOfMission"+ selectedMission,1));
		return PlayerPrefs.GetInt("unlockedLevelsOfMission"+selectedMission,1);
	}
	public int GetTotalLevelsInSelectedMission()
	{
		return  TotalLevelsPerMission[selectedMission -1];
	}
	
	void IncrementLevelsUnlockedOfSelectedMission(int val)
	{
		int totalLevelsUnlocked = GetTotalLevelsUnlockedOfSelectedMission();
		
		
		totalLevelsUnlocked += val;
		PlayerPrefs.SetInt("unlockedLevelsOfMission" + selectedMission,totalLevelsUnlocked);
		Debug.Log("after set value " + GetTotalLevelsUnlockedOfSelectedMission());
	}
	
	public void UnLockedNextLevel()
	{
		// Default reward of 1000 to 1499, because Random.Range with ints excludes the upper bound.
		// It is replaced below only when this win unlocks a new level.
		PlayerPrefs.SetInt("CoinRewards",UnityEngine.Random.Range(1000,1500));
		Debug.Log(" a " + TotalLevelsPerMission1[selectedMission-1]);
		
		Debug.Log("b " + GetTotalUnlockedMissions());
		Debug.Log("c " + GetTotalLevelsUnlockedOfSelectedMission());
		Debug.Log("selectedMission " + selectedMission);
		Debug.Log("selectedLevel " + selectedLevel);
		
		// Progress moves only when the player beats the highest unlocked level of an unlocked
		// city; replaying earlier levels keeps the default reward.
		if(selectedMission <= GetTotalUnlockedMissions() && selectedLevel == GetTotalLevelsUnlockedOfSelectedMission())
		{
			if(selectedLevel < TotalLevelsPerMission[selectedMission-1])
			{
				IncrementLevelsUnlockedOfSelectedMission(1);
				
				if(selectedMission == 1)
				{
					// The reward grows by 500 per level: city 1 level 3 gives 4000 + 3*500 = 5500.
					// City 2 shifts the index by 15, city 1's level count, so its level 3 gives
					// 4000 + 18*500 = 13000.
					int levelRewardIndex = selectedLevel;
					PlayerPrefs.SetInt("CoinRewards",4000 + (levelRewardIndex * 500));
				}
				else if(selectedMission == 2)
				{
					int levelRewardIndex = selectedLevel + 15;
					PlayerPrefs.SetInt("CoinRewards",4000 + (levelRewardIndex * 500));
				}
				
				Debug.Log("aaa"+ GetTotalLevelsUnlockedOfSelectedMission());
			}
			else
			{
				// Beating the last level unlocks the next city, if there is one, instead of another level.
				incrementUnlockedMissions();
			}
		}
		
	}
	
}
