/*
 * Plays the in-game screens that lay over a stage: game over, pause, restart and their buttons. A
 * test picks a mission and level on the shared MissionController, loads GamePlay, waits out the
 * 4.5 s intro, enters play, and then triggers a screen, most often by turning onto a civilian and
 * firing. The asserts read the screen labels, Time.timeScale, the objects left in the scene, the
 * loaded scene index and the ad requests recorded on the AdsManager.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class StageScreenTests
{
	static MissionController Missions { get { return Singleton<MissionController>.Instance; } }

	/// <summary>
	/// Looked up on each use because every reload of a scene makes a new ads object.
	/// </summary>
	static AdsManager Ads { get { return GameObject.Find("GoogleMobileAdsObj").GetComponent<AdsManager>(); } }

	static string Text(string name)
	{
		return GameObject.Find(name).GetComponent<UILabel>().text;
	}

	[Fact]
	public void GameOverScreen_HeadingAndTip_ResumeRetryNextQuit()
	{
		Missions.selectedMission = 2;
		Missions.selectedLevel = 4;
		// Turning 10 to the right and firing hits a civilian, and the game over screen shows about
		// 2 s later.
		Play.Do("load GamePlay", "wait 4.5", Play.IntoPlay, "look 10 0", "click " + Play.Hud + " BtnPressed_Fire", "wait 2.1");
		Assert.Equal("Mission Failed!", Text("HeadingLbl"));
		Assert.Equal("Support the police team and take out the extortion mafia", Text("DescriptionLbl"));
		// The game over screen asks for a banner and removes the gameplay buttons.
		Assert.Equal("banner", Ads.asked.Last());
		Assert.Null(GameObject.Find("Btns_GamePlay(Clone)"));
		Play.Do("click \"GameOver(Clone)\" BtnPressed_Resume", "wait 0.2");
		Assert.Null(GameObject.Find("GameOver(Clone)"));

		foreach (string button in new[] { "BtnPressed_Retry", "BtnPressed_NextStage" })
		{
			Play.Do("load GamePlay", "wait 4.5", Play.IntoPlay, "look 10 0", "click " + Play.Hud + " BtnPressed_Fire", "wait 2.1", "click \"GameOver(Clone)\" " + button);
			Assert.NotNull(GameObject.Find("LoadingScreen"));
			Play.Do("wait 3.1");
			// Both Retry and Next Stage reload the same stage after the loading screen, with a
			// heyzap request just before the last one.
			Assert.Equal("heyzap", Ads.asked[Ads.asked.Count - 2]);
			Assert.NotNull(GameObject.Find("Chapter_2_Cam_4(Clone)"));
		}

		// The loop has already reloaded the stage, so this run starts with the intro wait instead
		// of a load.
		Play.Do("wait 4.5", Play.IntoPlay, "look 10 0", "click " + Play.Hud + " BtnPressed_Fire", "wait 2.1", "click \"GameOver(Clone)\" BtnPressed_Quit", "wait 3.1");
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void PauseMenu_TitleAndTip_StopsTimeAndTheGun_ResumeGoesOn()
	{
		Missions.selectedMission = 1;
		Missions.selectedLevel = 2;
		Play.Do("load GamePlay", "wait 4.5", Play.IntoPlay, "click " + Play.Hud + " BtnPressed_Pause");
		Assert.Equal("Bridge Engagement", Text("HeadingLbl"));
		Assert.Equal("Eliminate the De Vito Gang", Text("DescriptionLbl"));
		// Pausing stops time, so firing makes no muzzle flash and enemies do not hurt the player
		// for the next 5 s.
		Assert.Equal(0, Time.timeScale);
		Play.Do("click " + Play.Hud + " BtnPressed_Fire", "wait 5");
		Assert.Null(GameObject.Find("MuzzleFlash"));
		Assert.Equal(1, GameObject.Find("PlayerHealthBar(Clone)").GetComponent<UISlider>().value);

		Play.Do("click \"Menu_Pause(Clone)\" BtnPressed_Resume");
		Assert.Equal(1, Time.timeScale);
		Assert.False(GameObject.FindWithTag("Gun").GetComponent<Gun>().isPaused);
		Play.Do("wait 0.2");
		Assert.Null(GameObject.Find("Menu_Pause(Clone)"));
		Play.Do("wait 3");
		// Once play resumes, enemy fire brings health below full within 3 s.
		Assert.True(GameObject.Find("PlayerHealthBar(Clone)").GetComponent<UISlider>().value < 1);
	}

	[Fact]
	public void PauseMenu_RetryReloadsTheStage_QuitGoesToTheMenuWithAnInterstitial()
	{
		Missions.selectedMission = 1;
		Missions.selectedLevel = 2;
		Play.Do("load GamePlay", "wait 4.5", Play.IntoPlay, "click " + Play.Hud + " BtnPressed_Pause", "click \"Menu_Pause(Clone)\" BtnPressed_Retry");
		// Retry puts time back to 1 before the loading screen so the reload is not frozen.
		Assert.Equal(1, Time.timeScale);
		Assert.NotNull(GameObject.Find("LoadingScreen"));
		Assert.Equal("heyzap", Ads.asked.Last());
		Play.Do("wait 2.1");
		Assert.NotNull(GameObject.Find("Chapter_1_Cam_2(Clone)"));

		Play.Do("wait 4.5", Play.IntoPlay, "click " + Play.Hud + " BtnPressed_Pause", "click \"Menu_Pause(Clone)\" BtnPressed_Quit");
		Assert.Equal("interstitial", Ads.asked.Last());
		Play.Do("wait 2.1");
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void RestartButton_ReloadsTheStageRunning()
	{
		Missions.selectedMission = 1;
		Missions.selectedLevel = 1;
		Play.Do("load GamePlay", "wait 4.5", Play.IntoPlay, "click " + Play.Hud + " BtnPressed_Pause", "click " + Play.Hud + " BtnPressed_Restart", "wait 0.1");
		Assert.Equal(1, Time.timeScale);
		// Restart reloads straight into the intro, so there is no player yet and the stage's intro
		// camera is back.
		Assert.Null(GameObject.FindWithTag("Player"));
		Assert.NotNull(GameObject.Find("Chapter_1_Cam_1(Clone)"));
	}
}
