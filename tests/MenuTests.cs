/*
 * Tests the main menu and the scenes it opens. Each test drives them with Play.Do steps and then
 * checks live objects, PlayerPrefs, records kept by components (analytics hits, ad requests,
 * one-shot sounds) and console text. Console checks swap Console.Out for a StringWriter and
 * restore it before asserting. Only some tests clear PlayerPrefs; the rest set the keys they rely
 * on or rely on none.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class MenuTests
{
	static AdsManager Ads { get { return GameObject.Find("GoogleMobileAdsObj").GetComponent<AdsManager>(); } }

	[Fact]
	public void MainMenuOpens_SavesFirstLaunch_TweensBottomBarIn_LogsAnalyticsAndAppsFlyer()
	{
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		PlayerPrefs.DeleteAll();
		Play.Do("load MainMenu");
		Assert.True(PlayerPrefs.HasKey("InitialTimeInSeconds"));
		// Right after the load the bar sits at -120, and it must reach 0 after a one-second wait,
		// so its tween ends within a second.
		Assert.Equal(-120, GameObject.Find("BottomBar").transform.localPosition.y);
		Play.Do("wait 1");
		Console.SetOut(console);
		Assert.Equal(0, GameObject.Find("BottomBar").transform.localPosition.y);
		Assert.Contains("screen Rooftop Snipper Shooter Main Menu", GameObject.FindWithTag("Analytics").GetComponent<GoogleAnalyticsV3>().hits);
		Assert.Contains("AppsFlyer event Start", output.ToString());
	}

	[Fact]
	public void PlayOpensTheGunScreen()
	{
		Play.Do("load MainMenu", "click MainMenu PlayBtnClicked", "wait 0.1");
		// Index 1 is the second scene registered. The wait lets the requested load happen, since
		// EngineHost runs it only at the end of a frame.
		Assert.Equal(1, Application.loadedLevel);
		Assert.NotNull(GameObject.Find("ArsenalTypeController"));
	}

	[Fact]
	public void OptionsOpensTheSettingsPanelAndHidesTheBottomBar()
	{
		Play.Do("load MainMenu", "wait 1", "click MainMenu OptionMenuShow", "wait 1");
		// The settings panel is made under MainMenu, and the bar goes back to its starting -120.
		Assert.Equal("MainMenu", GameObject.Find("SettingsOptions(Clone)").transform.parent.name);
		Assert.Equal(-120, GameObject.Find("BottomBar").transform.localPosition.y);
	}

	[Fact]
	public void RemoveAds_Unpaid_ChangesNothing_Paid_DisablesTheButtonAndCongratulates()
	{
		PlayerPrefs.DeleteAll();
		Play.Do("load MainMenu", "click MainMenu removeAds");
		// Unpaid, RemoveAdsStatus stays 0, the button's collider stays enabled and no
		// congratulation panel appears.
		Assert.Equal(0, PlayerPrefs.GetInt("RemoveAdsStatus"));
		Assert.True(GameObject.Find("RemoveAdsBtn").GetComponent<BoxCollider>().enabled);
		Assert.Null(GameObject.Find("CongratulationPanel(Clone)"));

		OpenIAB.AnswerPaid(true);
		try
		{
			Play.Do("click MainMenu removeAds");
		}
		finally
		{
			OpenIAB.AnswerPaid(false);
		}
		// Paid, status 1 and key ach_0 are saved and the collider is disabled. From the cleared
		// start, the labels read 200 coins and 2 gems.
		Assert.Equal(1, PlayerPrefs.GetInt("RemoveAdsStatus"));
		Assert.Equal(1, PlayerPrefs.GetInt("ach_0"));
		Assert.False(GameObject.Find("RemoveAdsBtn").GetComponent<BoxCollider>().enabled);
		Assert.Equal("200", GameObject.Find("CoinLbl").GetComponent<UILabel>().text);
		Assert.Equal("2", GameObject.Find("JemLbl").GetComponent<UILabel>().text);

		// A fresh load must read the saved status and keep the button disabled.
		Play.Do("load MainMenu");
		Assert.False(GameObject.Find("RemoveAdsBtn").GetComponent<BoxCollider>().enabled);
	}

	[Fact]
	public void QuitPanel_OpensWithAnInterstitial_NoHidesIt_YesQuits()
	{
		Play.Do("load MainMenu", "click MainMenu QuitButtonClicked");
		Assert.NotNull(GameObject.Find("QuitPanel"));
		// The last ad request must be the interstitial. Indexing Count - 1 throws if no request
		// was made.
		Assert.Equal("interstitial", Ads.asked[Ads.asked.Count - 1]);
		Play.Do("click QuitPanel NoPressed");
		Assert.Null(GameObject.Find("QuitPanel"));
		Play.Do("click MainMenu QuitButtonClicked", "click QuitPanel YesPressed");
		Assert.True(EngineHost.QuitRequested);
	}

	[Fact]
	public void StoreLinksOpenTheirAddresses()
	{
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		// RateUsPressed is on QuitPanel, so the panel is opened first; each link must print its
		// OpenURL line.
		Play.Do("load MainMenu", "click MainMenu link_2", "click MainMenu QuitButtonClicked", "click QuitPanel RateUsPressed");
		Console.SetOut(console);
		Assert.Contains("OpenURL https://play.google.com/store/apps/details?id=com.eldelio.race.to.deaths", output.ToString());
		Assert.Contains("OpenURL https://play.google.com/store/apps/details?id=com.eldelio.rooftop.sniper.shooter", output.ToString());
	}

	[Fact]
	public void MusicAndButtonSoundFollowTheSettings()
	{
		PlayerPrefs.SetInt("MusicStatus", 0);
		Play.Do("load GamePlay");
		Assert.False(GameObject.Find("SoundManagerGamePlay").GetComponent<AudioSource>().isPlaying);
		PlayerPrefs.SetInt("MusicStatus", 1);
		Play.Do("load GamePlay");
		Assert.True(GameObject.Find("SoundManagerGamePlay").GetComponent<AudioSource>().isPlaying);

		AudioSource buttons = GameObject.Find("SoundManager").GetComponent<AudioSource>();
		PlayerPrefs.SetInt("AudioStatus", 0);
		Play.Do("load MainMenu");
		// The count is taken after the load, so sounds played while loading are not counted. With
		// AudioStatus 0 the click must add no one-shot.
		int played = buttons.oneShots.Count;
		Play.Do("click MainMenu OptionMenuShow");
		Assert.Equal(played, buttons.oneShots.Count);
		PlayerPrefs.SetInt("AudioStatus", 1);
		Play.Do("click MainMenu OptionMenuShow");
		Assert.Equal("button_click", buttons.oneShots[played].name);
	}

	[Fact]
	public void ManagersAreKeptAcrossScenesAndNeverDoubled()
	{
		Play.Do("load MainMenu");
		GameObject managers = GameObject.Find("Managers");
		Play.Do("load GunSelection", "load MainMenu", "wait 0.1");
		// Load removes only root objects not marked kept. Same therefore shows Managers survived
		// both loads rather than being rebuilt, and a single InApp object shows the reload added
		// no second copy.
		Assert.Same(managers, GameObject.Find("Managers"));
		Assert.Single(GameObject.FindGameObjectsWithTag("InApp"));
	}
}
