/*
 * Plays a stage of GamePlay end to end: the intro, entering play, aiming, firing, zooming, being
 * shot, and winning or losing. Each test selects a mission and level on the shared
 * MissionController, loads GamePlay, waits about 4.5 s for the intro, then sends Play.IntoPlay and
 * further commands to Play.Do. The asserts check the scene's objects, animator flags, camera
 * angles and field of view, the HUD labels and health bar, and the progress and coins left in
 * PlayerPrefs.
 */
using System.Collections;
using System.Linq;
using UnityEngine;
using Xunit;

public class StageTests
{
	/// <summary>
	/// Fire presses the HUD's fire button through Play.Do.
	/// </summary>
	const string Fire = "click " + Play.Hud + " BtnPressed_Fire";

	static MissionController Missions { get { return Singleton<MissionController>.Instance; } }

	static string Text(string name)
	{
		return GameObject.Find(name).GetComponent<UILabel>().text;
	}

	/// <summary>
	/// Health is the health bar slider's value, 1 when full and 0 when dead.
	/// </summary>
	static float Health { get { return GameObject.Find("PlayerHealthBar(Clone)").GetComponent<UISlider>().value; } }

	[Fact]
	public void StageStart_IntroCamera_HurdlesAndProps_ThenFadeAndMissionStatement()
	{
		Missions.selectedMission = 1;
		Missions.selectedLevel = 1;
		Play.Do("load GamePlay");
		Assert.NotNull(GameObject.Find("Chapter_1_Cam_1(Clone)"));
		// The stage's waypoint prefab carries the script for chapter 1 stage 1.
		Assert.NotNull(GameObject.Find("Chapter_1_WayPoint_1(Clone)").GetComponent<Chapter1Stage1>());
		Assert.NotNull(GameObject.Find("Rocket(Clone)"));
		Assert.NotNull(GameObject.Find("Environment_1"));
		// Only the environment for the selected mission is present; City1 is not in the scene.
		Assert.Null(GameObject.Find("City1"));
		Assert.Null(GameObject.Find("DisplayCurrentLevelTasks(Clone)"));

		Play.Do("wait 4.3");
		Assert.Null(GameObject.Find("Chapter_1_Cam_1(Clone)"));
		Assert.NotNull(GameObject.Find("Fade_In(Clone)"));
		// After the 4.3 s intro the mission statement is parented under UI Root and shows this
		// stage's heading and text.
		Assert.Equal("UI Root", GameObject.Find("DisplayCurrentLevelTasks(Clone)").transform.parent.name);
		Assert.Equal("Cornered", Text("HeadingLbl"));
		Assert.Equal("A grueling chase has resulted in criminals cornered by police. Eliminate them!", Text("DescriptionLbl"));
	}

	[Fact]
	public void MissionStatement_ShowsChapterTwoBriefings_AndNothingPastStageFive()
	{
		Missions.selectedMission = 2;
		Missions.selectedLevel = 3;
		Play.Do("load GamePlay", "wait 4.5");
		Assert.Equal("Moving Out", Text("HeadingLbl"));
		Assert.StartsWith("A police squad has been engaged", Text("DescriptionLbl"));
		Missions.selectedMission = 1;
		Missions.selectedLevel = 7;
		Play.Do("load GamePlay", "wait 4.5");
		// Stage 7 has no briefing, so both labels are empty.
		Assert.Equal("", Text("HeadingLbl"));
		Assert.Equal("", Text("DescriptionLbl"));
	}

	[Fact]
	public void IntoPlay_Enemies_PlayerAtTheSpawnPointWithTheStagesView_Hud_UnusedPropsGone()
	{
		Missions.selectedMission = 1;
		Missions.selectedLevel = 1;
		Play.Do("load GamePlay", "wait 4.5", Play.IntoPlay);
		Assert.Null(GameObject.Find("DisplayCurrentLevelTasks(Clone)"));
		GameObject[] enemies = GameObject.FindGameObjectsWithTag("Enemies");
		Assert.Equal(4, enemies.Length);
		Assert.True(enemies[0].GetComponent<Animator>().GetBool("canFire"));
		GameObject player = GameObject.FindWithTag("Player");
		// Entering play removes the statement, puts four firing enemies in the scene and places
		// the player at the spawn point.
		Assert.Equal(Scenes.SpawnPoint, player.transform.position);
		Vector3 view = GameObject.Find("FPSmain").transform.localEulerAngles;
		// The view starts at pitch 16 and yaw 353 for this stage.
		Assert.Equal(16, view.x, 3);
		Assert.Equal(353, view.y, 3);
		Assert.Equal(-40, player.GetComponent<FPSController>().minimumX);
		Assert.Equal("4", Text("EnemiesInTotalLbl"));
		Assert.Equal("0", Text("EnemiesKilledLbl"));
		Assert.NotNull(GameObject.Find("Bullet_1"));
		Assert.Equal(1, Health);
		// Props and police from the intro are removed once play starts.
		Assert.Null(GameObject.Find("UnusedProp"));
		Assert.Null(GameObject.Find("Police"));
	}

	[Fact]
	public void LookingAround_StaysWithinTheStagesLimits()
	{
		Missions.selectedMission = 1;
		Missions.selectedLevel = 1;
		Play.Do("load GamePlay", "wait 4.5", Play.IntoPlay, "look 10 0");
		Transform view = GameObject.Find("FPSmain").transform;
		// Yaw 353 plus 10 passes 360 and reads as 3.
		Assert.Equal(3, view.localEulerAngles.y, 3);
		Play.Do("look 100 -100");
		// Adding 100 stops the yaw at 20, and the vertical -100 raises the pitch only as far as
		// 40.
		Assert.Equal(20, view.localEulerAngles.y, 3);
		Assert.Equal(40, view.localEulerAngles.x, 3);
		Play.Do("look -200 200");
		// Turning back 200 stops at 320, which matches minimumX of -40 as a wrapped angle, and the
		// pitch stops at 10.
		Assert.Equal(320, view.localEulerAngles.y, 3);
		Assert.Equal(10, view.localEulerAngles.x, 3);
		// A new position and range move the view at once: with no input the angles read pitch 20
		// and yaw 210.
		GameObject.FindWithTag("Player").GetComponent<SetPlayerPositionAndRange>().SetPositionAndRange(3, 3);
		Play.Do("look 0 0");
		Assert.Equal(20, view.localEulerAngles.x, 3);
		Assert.Equal(210, view.localEulerAngles.y, 3);
	}

	[Fact]
	public void LookingAround_TakesTheYawAWholeTurnRoundIntoARangeAcrossTheBack()
	{
		Missions.selectedMission = 1;
		Missions.selectedLevel = 3;
		Play.Do("load GamePlay", "wait 4.5", Play.IntoPlay);
		FPSController look = GameObject.FindWithTag("Player").GetComponent<FPSController>();
		Assert.Equal(-181, look.rotationXtemp);
		// Stage 3 keeps the yaw as -181, which reads as 179 on the camera.
		Assert.Equal(179, look.FPSmain.transform.localEulerAngles.y, 3);
		Play.Do("look 40 0");
		// Adding 40 to -181 would give -141, but the yaw stops at -150, the top of this stage's
		// range.
		Assert.Equal(-150, look.rotationXtemp);
	}

	[Fact]
	public void Firing_ThreeBodyHitsKill_WithAMuzzleFlashAndABulletIconEach()
	{
		Missions.selectedMission = 1;
		Missions.selectedLevel = 1;
		Play.Do("load GamePlay", "wait 4.5", Play.IntoPlay);
		GameObject enemy = GameObject.Find("Enemy_1");
		// SendMessage fires without waiting, so the muzzle flash and the spent bullet icon can be
		// seen on the same frame.
		GameObject.Find("Btns_GamePlay(Clone)").SendMessage("BtnPressed_Fire");
		Assert.NotNull(GameObject.Find("MuzzleFlash"));
		Assert.Null(GameObject.Find("Bullet_1"));
		Play.Do("wait 0.06");
		Assert.Null(GameObject.Find("MuzzleFlash"));
		Play.Do(Fire);
		// Two body hits leave the enemy alive; the third sets canDie1 and adds the kill.
		Assert.False(enemy.GetComponent<Animator>().GetBool("canDie1"));
		Play.Do(Fire);
		Assert.True(enemy.GetComponent<Animator>().GetBool("canDie1"));
		Assert.Equal("1", Text("EnemiesKilledLbl"));
		Play.Do("wait 3.1");
		// Unity's == treats a destroyed object as null, so this confirms the body is removed about
		// 3 s after death.
		Assert.True(enemy == null);
		Assert.Equal(3, GameObject.FindGameObjectsWithTag("Enemies").Length);
	}

	[Fact]
	public void Firing_AHeadshotKillsAtOnceAndCountsOnce()
	{
		Missions.selectedMission = 1;
		Missions.selectedLevel = 1;
		Play.Do("load GamePlay", "wait 4.5", Play.IntoPlay, "look 0 3", Fire);
		Animator enemy = GameObject.Find("Enemy_1").GetComponent<Animator>();
		// Looking up by 3 puts the shot on the head, and one hit starts the death with the
		// animator slowed to 0.75.
		Assert.True(enemy.GetBool("canDie2"));
		Assert.Equal(0.75f, enemy.speed);
		Play.Do(Fire);
		// The second shot hits an enemy already dying, so the headshot count and the kill count
		// both stay at 1.
		Assert.Equal(1, PlayerPrefs.GetInt("HeadShots"));
		Assert.Equal("1", Text("EnemiesKilledLbl"));
	}

	[Fact]
	public void Firing_ACivilianEndsTheGame()
	{
		Missions.selectedMission = 1;
		Missions.selectedLevel = 1;
		Play.Do("load GamePlay", "wait 4.5", Play.IntoPlay, "look 10 0", Fire);
		Assert.True(GameObject.FindWithTag("Player").GetComponent<FPSController>().gameOver);
		// A hit on a civilian ends the game, shows the splatter and removes the gun camera.
		Assert.NotNull(GameObject.Find("GameOver_MirrorSplatter(Clone)"));
		Assert.Null(GameObject.FindWithTag("GunViewCam"));
		Play.Do("wait 2.1");
		Assert.NotNull(GameObject.Find("GameOver(Clone)"));
	}

	[Fact]
	public void ZoomSlider_ZoomsTheCamera_AndShowsTheScopeInsteadOfTheGun()
	{
		Missions.selectedMission = 1;
		Missions.selectedLevel = 1;
		Play.Do("load GamePlay", "wait 4.5", Play.IntoPlay, "slide ZoomSlider 0.5");
		Camera camera = GameObject.FindWithTag("MainCamera").GetComponent<Camera>();
		// The field of view falls as the slider rises: 60 at 0, 40 at 0.5 and 20 at 1.
		Assert.Equal(40, camera.fieldOfView);
		Assert.NotNull(GameObject.Find("Scope"));
		Assert.Null(GameObject.Find("GunModel"));
		Play.Do("slide ZoomSlider 1");
		Assert.Equal(20, camera.fieldOfView);
		Play.Do("slide ZoomSlider 0");
		Assert.Equal(60, camera.fieldOfView);
		// The scope replaces the gun model while zoomed and goes when the slider is back to 0.
		Assert.Null(GameObject.Find("Scope"));
		Assert.NotNull(GameObject.Find("GunModel"));
	}

	[Fact]
	public void Enemies_FireWithAFlashEveryFewSeconds_UntilThePlayerIsDead_ThenTheGameOverScreen()
	{
		Missions.selectedMission = 1;
		Missions.selectedLevel = 1;
		Play.Do("load GamePlay", "wait 4.5", Play.IntoPlay, "wait 3.02");
		// About 3 s into play enemy fire has taken health from 1 to 0.6, and their muzzle is
		// shown.
		Assert.Equal(0.6f, Health, 4);
		Assert.NotNull(GameObject.Find("Muzzle"));
		Play.Do("wait 1");
		Assert.Null(GameObject.Find("Muzzle"));
		Play.Do("wait 5");
		Assert.Equal(0, Health);
		Animator enemy = GameObject.Find("Enemy_1").GetComponent<Animator>();
		// At 0 health the enemies stop firing, and 2.1 s later the game over screen shows this
		// stage's tip.
		Assert.False(enemy.GetBool("canFire"));
		Play.Do("wait 2.1");
		Assert.Equal("Mission Failed!", Text("HeadingLbl"));
		Assert.Equal("Shoot the criminals", Text("DescriptionLbl"));
		Assert.Null(GameObject.FindWithTag("Player"));
		Play.Do("wait 10");
		// The player is removed, so health stays 0 however long the wait runs.
		Assert.Equal(0, Health);
	}

	[Fact]
	public void ClearingTheStage_CountsKills_ShowsTheWinScreen_UnlocksTheNextLevel_PaysTheReward()
	{
		// Wiping PlayerPrefs starts coins at 0, so the totals below are this win's reward alone.
		PlayerPrefs.DeleteAll();
		Missions.selectedMission = 1;
		Missions.selectedLevel = 1;
		Play.Do("load GamePlay", "wait 4.5", Play.IntoPlay);
		for (int enemy = 1; enemy <= 4; enemy++)
		{
			Play.Do(Fire, Fire, Fire);
			Assert.Equal(enemy.ToString(), Text("EnemiesKilledLbl"));
			// Each body is removed about 3 s after death before the next enemy is shot.
			Play.Do("wait 3.1");
		}
		Play.Do("wait 0.5");
		Assert.NotNull(GameObject.Find("Stage_Completed(Clone)"));
		Assert.Equal(2, PlayerPrefs.GetInt("unlockedLevelsOfMission1"));
		Assert.Equal(2, Missions.selectedLevel);
		// Clearing level 1 unlocks level 2, moves the selection to it and pays 4500.
		Assert.Equal(4500, Singleton<StoreManager>.Instance.GetCoinsCount());
		Assert.Equal("4500", Text("RewardCoinsLbl"));
		Assert.Equal("4500", Text("TotalCoinsLbl"));
		Assert.Null(GameObject.FindWithTag("Player"));
		Assert.Null(GameObject.Find("Btns_GamePlay(Clone)"));
	}

	[Fact]
	public void KillCount_HitsOnADyingEnemyCountNoMoreKills()
	{
		Missions.selectedMission = 1;
		Missions.selectedLevel = 1;
		// Seven shots: three kill Enemy_1 and the rest hit it while it is dying, so the kill count
		// stays 1 and the stage is not won.
		Play.Do("load GamePlay", "wait 4.5", Play.IntoPlay, Fire, Fire, Fire, Fire, Fire, Fire, Fire);
		Assert.Equal(1, GameObject.FindWithTag("GamePlayController").GetComponent<GamePlayController>().enemyKilled);
		Play.Do("wait 4");
		Assert.Null(GameObject.Find("Stage_Completed(Clone)"));
	}

	[Fact]
	public void WinScreen_PaysTheReward_RetryReplays_NextGoesOnOrBackToTheCities_QuitGoesToTheMenu()
	{
		PlayerPrefs.DeleteAll();
		PlayerPrefs.SetInt("CoinRewards", 700);
		Missions.selectedMission = 1;
		Missions.selectedLevel = 4;
		Play.Do("load GamePlay", "wait 4.5", Play.IntoPlay);
		AdsManager ads = GameObject.Find("GoogleMobileAdsObj").GetComponent<AdsManager>();
		// The level is moved on by hand and the win screen is made directly, as if the win had
		// already advanced the selection.
		Missions.selectedLevel = 5;
		Object.Instantiate(Resources.Load("Stage_Completed"));
		Play.Do("click \"Stage_Completed(Clone)\" BtnPressed_Retry");
		// GetCoinsCount reports the 700 stored under CoinRewards; Retry pays nothing.
		Assert.Equal(700, Singleton<StoreManager>.Instance.GetCoinsCount());
		Assert.Equal("700", Text("TotalCoinsLbl"));
		Assert.NotNull(GameObject.Find("LoadingScreen"));
		Play.Do("wait 3.1");
		// Retry takes the selection back to 4 and replays that stage, asking for heyzap and then
		// hiding the banner.
		Assert.Equal(4, Missions.selectedLevel);
		Assert.Equal(new[] { "heyzap", "hide banner" }, ads.asked.Skip(ads.asked.Count - 2));
		Assert.NotNull(GameObject.Find("Chapter_1_Cam_4(Clone)"));

		Play.Do("wait 4.5", Play.IntoPlay);
		Missions.selectedLevel = 5;
		Object.Instantiate(Resources.Load("Stage_Completed"));
		Play.Do("click \"Stage_Completed(Clone)\" BtnPressed_Next", "wait 3.1");
		// Next keeps the advanced level and loads stage 5.
		Assert.NotNull(GameObject.Find("Chapter_1_Cam_5(Clone)"));

		Play.Do("wait 4.5", Play.IntoPlay);
		Missions.selectedLevel = 16;
		Object.Instantiate(Resources.Load("Stage_Completed"));
		Play.Do("click \"Stage_Completed(Clone)\" BtnPressed_Next", "wait 3.1");
		// Level 16 is past the city's last level, so Next goes to the city screen, scene 2.
		Assert.Equal(2, Application.loadedLevel);

		Missions.selectedLevel = 3;
		Play.Do("load GamePlay", "wait 4.5", Play.IntoPlay);
		Object.Instantiate(Resources.Load("Stage_Completed"));
		Play.Do("click \"Stage_Completed(Clone)\" BtnPressed_Quit", "wait 3.1");
		Assert.Equal(0, Application.loadedLevel);
		// Quit returns to scene 0, asking for a banner and then an interstitial.
		Assert.Equal(new[] { "banner", "interstitial" }, ads.asked.Skip(ads.asked.Count - 2));
	}
}
