/*
 * Walks the city and level selection screens from the outside. Each step is a command string
 * passed to Play.Do that loads a scene, clicks a named object's handler or waits, and the asserts
 * then read colliders, texture names, label texts, panel alphas, PlayerPrefs and the loaded scene
 * index. Progress comes from the same PlayerPrefs keys MissionController uses, and the selected
 * mission and level stay on the shared singleton, so a test can set them and then load a screen
 * that reads them.
 */
using UnityEngine;
using Xunit;

public class SelectionTests
{
	static MissionController Missions { get { return Singleton<MissionController>.Instance; } }

	[Fact]
	public void CitySelection_UnlockedCities_Description_NextAndBack()
	{
		PlayerPrefs.DeleteAll();
		Play.Do("load MissionSelection");
		// With PlayerPrefs empty only the first city takes clicks; the second has its collider off
		// and shows the locked texture.
		Assert.True(GameObject.Find("CityBtn_0").GetComponent<BoxCollider>().enabled);
		Assert.False(GameObject.Find("CityBtn_1").GetComponent<BoxCollider>().enabled);
		Assert.Equal("city_locked", GameObject.Find("CityBtn_1").GetComponent<UITexture>().mainTexture.name);

		// Button index 0 maps to mission 1, which is then marked selected, and both the heading
		// and the name label show its name.
		Play.Do("click MissionSelection City_0_Clicked");
		Assert.Equal(1, Missions.selectedMission);
		Assert.Equal("city_selected", GameObject.Find("CityBtn_0").GetComponent<UITexture>().mainTexture.name);
		Assert.Equal("Port Marlyebone", GameObject.Find("CityHeadingLbl").GetComponent<UILabel>().text);
		Assert.Equal("Port Marlyebone", GameObject.Find("CityNameLbl").GetComponent<UILabel>().text);

		Play.Do("click MissionSelection NextBtnClicked");
		Assert.Equal(3, Application.loadedLevel);
		// Next has moved to scene 3, so the selection scene is loaded again before Back is
		// clicked, which returns to scene 1.
		Play.Do("load MissionSelection", "click MissionSelection BackBtnClicked");
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void CitySelection_ProgressUnlocksLaterCities()
	{
		// Two unlocked missions open the second city button; once it is chosen the first button
		// falls back to the unlocked texture.
		PlayerPrefs.SetInt("TotalMissionsUnlocked", 2);
		Play.Do("load MissionSelection", "click MissionSelection City_1_Clicked");
		Assert.True(GameObject.Find("CityBtn_1").GetComponent<BoxCollider>().enabled);
		Assert.Equal(2, Missions.selectedMission);
		Assert.Equal("Freeport", GameObject.Find("CityHeadingLbl").GetComponent<UILabel>().text);
		Assert.Equal("city_unlocked", GameObject.Find("CityBtn_0").GetComponent<UITexture>().mainTexture.name);
	}

	[Fact]
	public void LevelSelection_UnlocksTheCitysLevelsByProgress_PagesAndGoesBack()
	{
		PlayerPrefs.SetInt("unlockedLevelsOfMission2", 7);
		Missions.selectedMission = 2;
		Play.Do("load MissionSubSelection");
		Assert.NotNull(GameObject.Find("City_2"));
		// With 7 levels unlocked in mission 2, level 5 is open on the first page and level 6 is
		// not on that page at all, so a page holds five levels.
		Assert.True(GameObject.Find("Level_5").GetComponent<BoxCollider>().enabled);
		Assert.Equal("level_unlocked", GameObject.Find("LevelImg_5").GetComponent<UITexture>().mainTexture.name);
		Assert.Null(GameObject.Find("Level_6"));

		Play.Do("click MissionSubSelection RightArrowClicked");
		Assert.Null(GameObject.Find("Panel_1"));
		Assert.True(GameObject.Find("Level_7").GetComponent<BoxCollider>().enabled);
		Assert.False(GameObject.Find("Level_8").GetComponent<BoxCollider>().enabled);
		// Level 8 is past the 7 unlocked, so the click neither selects it nor shows the
		// description panel.
		Play.Do("click Level_8 LevelClicked");
		Assert.NotEqual(8, Missions.selectedLevel);
		Assert.Equal(0, GameObject.Find("LevelsDescription_Panel").GetComponent<UIPanel>().alpha);
		// These arrow runs check which page panel is present after repeated clicks in each
		// direction, including clicks past an end.
		Play.Do("click MissionSubSelection RightArrowClicked", "click MissionSubSelection RightArrowClicked", "click MissionSubSelection LeftArrowClicked");
		Assert.NotNull(GameObject.Find("Panel_2"));
		Play.Do("click MissionSubSelection LeftArrowClicked", "click MissionSubSelection LeftArrowClicked");
		Assert.NotNull(GameObject.Find("Panel_1"));
		Assert.Null(GameObject.Find("Panel_2"));

		Play.Do("click MissionSubSelection BackBtnClicked");
		// Back from level selection returns to scene 2, the city screen.
		Assert.Equal(2, Application.loadedLevel);
	}

	[Fact]
	public void LevelClick_SelectsTheLevel_ShowsItsDescriptionAndPressedImage()
	{
		PlayerPrefs.SetInt("unlockedLevelsOfMission1", 3);
		Missions.selectedMission = 1;
		Play.Do("load MissionSubSelection");
		// The description panel stays hidden until an unlocked level is clicked.
		Assert.Equal(0, GameObject.Find("LevelsDescription_Panel").GetComponent<UIPanel>().alpha);
		Play.Do("click Level_3 LevelClicked");
		Assert.Equal(3, Missions.selectedLevel);
		// The clicked object's name is kept under CurrentLevelClicked alongside the level number
		// on the singleton.
		Assert.Equal("Level_3", PlayerPrefs.GetString("CurrentLevelClicked"));
		Assert.Equal(1, GameObject.Find("LevelsDescription_Panel").GetComponent<UIPanel>().alpha);
		Assert.NotNull(GameObject.Find("LevelPressed_3"));
		Play.Do("click Level_1 LevelClicked");
		// Clicking another level removes the pressed image of the one before, so only one is
		// shown.
		Assert.Null(GameObject.Find("LevelPressed_3"));
	}

	[Fact]
	public void Next_ShowsTheLoadingScreen_AsksForAnInterstitial_AndLoadsGamePlay()
	{
		Missions.selectedMission = 1;
		Missions.selectedLevel = 1;
		Play.Do("load MissionSubSelection");
		AdsManager ads = GameObject.Find("GoogleMobileAdsObj").GetComponent<AdsManager>();
		// SendMessage calls the handler without waiting, so the loading screen, the hidden top bar
		// and the interstitial request can be checked before the scene changes.
		GameObject.Find("MissionSubSelection").SendMessage("NextBtnClicked");
		Assert.NotNull(GameObject.Find("LoadingScreen"));
		Assert.Equal(0, GameObject.Find("TopBar").GetComponent<UIPanel>().alpha);
		Assert.Equal("interstitial", ads.asked[ads.asked.Count - 1]);
		Play.Do("wait 0.1");
		// After 0.1 s the game scene, index 4, is loaded.
		Assert.Equal(4, Application.loadedLevel);
	}

	[Fact]
	public void EnergyRefill_CountsDownFromNothing_ThenAddsAnIconEachTenSecondsUpToThePanel()
	{
		PlayerPrefs.SetInt("Energy", 0);
		Play.Do("load MissionSubSelection");
		Assert.NotNull(GameObject.Find("TimerLbl"));
		// With no energy a countdown label stands in place of the start button.
		Assert.Null(GameObject.Find("StartMissionBtn"));

		Play.Do("wait 0.04");
		Assert.Equal(1, EnergyHandler.GetEnergy());
		Assert.NotNull(GameObject.Find("Energy_1"));
		Assert.Null(GameObject.Find("Energy_2"));
		Assert.Null(GameObject.Find("TimerLbl"));
		// Once energy reaches 1 the timer goes and the start button comes back.
		Assert.NotNull(GameObject.Find("StartMissionBtn"));

		Play.Do("wait 5");
		Assert.Equal(2, EnergyHandler.GetEnergy());
		Play.Do("wait 10");
		Assert.Equal(3, EnergyHandler.GetEnergy());
		Assert.NotNull(GameObject.Find("Energy_3"));
		// Another 60 s at ten seconds per icon would add six more, yet the count is 5, so
		// refilling stops there.
		Play.Do("wait 60");
		Assert.Equal(5, EnergyHandler.GetEnergy());
	}
}
