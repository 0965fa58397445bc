// The engine's part the scenes would play: builds each scene and Resources prefab with the objects, names, tags,
// components and field values that the scripts look up or use. Art that no script uses is left to the stand-in.
using System;
using System.Linq;
using SWS;
using UnityEngine;

public static class Scenes
{
	/// <summary>
	/// Every pos_ marker sits here, and Enemies places its rows and civilian relative to this
	/// point.
	/// </summary>
	public static readonly Vector3 SpawnPoint = new Vector3(0, 20, 0);
	/// <summary>
	/// Entry n-1 is chapter n's stage count (15 and 10), and the array's length is the number of
	/// cities. It drives prefab paths, city buttons, level buttons and pos_ markers, so each
	/// StartViews row must be exactly as long as its entry.
	/// </summary>
	public static readonly int[] LevelsPerCity = { 15, 10 };

	/// The start view (pitch, yaw) that SetPlayerPositionAndRange gives each stage of chapters 1 and 2.
	public static readonly (float pitch, float yaw)[][] StartViews =
	{
		new[] { (16f, -7f), (27f, 163f), (9f, 179f), (9f, -42f), (8f, 12f), (16f, 178f), (22f, 18f), (17f, 166f),
			(7f, -170f), (7f, -10f), (20f, -19f), (10f, 0f), (17f, -48f), (17f, 124f), (19f, 124f) },
		new[] { (27f, 97f), (25f, 25f), (25f, 85f), (22f, -154f), (23f, -166f), (12f, 0f), (14f, 132f), (19f, -50f),
			(27f, 122f), (26f, -155f) }
	};

	/// <summary>
	/// Scenes are registered under the names LoadLevel takes. Prefabs are registered under the
	/// Resources paths scripts load, each as a factory delegate rather than a built object.
	/// </summary>
	public static void Register()
	{
		EngineHost.RegisterScene("MainMenu", MainMenu);
		EngineHost.RegisterScene("GunSelection", GunSelection);
		EngineHost.RegisterScene("MissionSelection", MissionSelection);
		EngineHost.RegisterScene("MissionSubSelection", MissionSubSelection);
		EngineHost.RegisterScene("GamePlay", GamePlay);

		EngineHost.RegisterPrefab("UIPrefab/CongratulationPanel", CongratulationPanel);
		EngineHost.RegisterPrefab("UIPrefab/ConfirmationPanel", ConfirmationPanel);
		EngineHost.RegisterPrefab("UIPrefab/NotEnoughCoinsPanel", () => Add<NotEnoughCoins>("NotEnoughCoinsPanel").gameObject);
		EngineHost.RegisterPrefab("UIPrefab/NotEnoughJemsPanel", () => Add<NotEnoughJems>("NotEnoughJemsPanel").gameObject);
		for (int city = 1; city <= LevelsPerCity.Length; city++)
		{
			// Loop-local copies give each lambda its own value. Capturing city itself would leave
			// every lambda seeing 3 after the loop, so City_1 would index LevelsPerCity[2] and
			// fail.
			int mission = city;
			EngineHost.RegisterPrefab("UIPrefab/City_" + mission, () => City(mission));
			for (int level = 1; level <= LevelsPerCity[city - 1]; level++)
			{
				// The same holds for stage: without the copy, every chapter 1 stage prefab would
				// build stage 16 and every chapter 2 one stage 11.
				int stage = level;
				// For chapter 1 stage 3 the paths are Chapter1/Chapter_1_Cam_3,
				// Hurdles/Chapter_1_WayPoint_3 and Enemies/Chapter_1_Enemy_3.
				EngineHost.RegisterPrefab("Chapter" + mission + "/Chapter_" + mission + "_Cam_" + stage, () => IntroCamera(mission, stage));
				EngineHost.RegisterPrefab("Hurdles/Chapter_" + mission + "_WayPoint_" + stage, () => Hurdles(mission, stage));
				EngineHost.RegisterPrefab("Enemies/Chapter_" + mission + "_Enemy_" + stage, () => Enemies(mission, stage));
			}
		}
		// A foreach variable is fresh on each pass, so rocket needs no copy before the lambda
		// captures it.
		foreach (string rocket in new[] { "Rocket", "Rocket3", "Rocket4", "Rocket5", "Rocket1_6", "Rocket2_2", "Rocket2_3", "Rocket2_4", "Rocket2_5" })
		{
			EngineHost.RegisterPrefab(rocket, () => Rocket(rocket));
		}
		EngineHost.RegisterPrefab("Explosion1", () => Add<destroy_after>("Explosion1").gameObject);
		EngineHost.RegisterPrefab("PlayerController", Player);
		EngineHost.RegisterPrefab("Btns_GamePlay", Buttons);
		EngineHost.RegisterPrefab("PlayerHealthBar", () => Add<UISlider>("PlayerHealthBar").gameObject);
		EngineHost.RegisterPrefab("DisplayCurrentLevelTasks", MissionStatement);
		EngineHost.RegisterPrefab("Menu_Pause", PauseMenu);
		EngineHost.RegisterPrefab("Stage_Completed", StageCompleted);
		EngineHost.RegisterPrefab("GameOver", GameOver);
	}

	/// <summary>
	/// The tag is set, then the parent, then the active state, so an inactive object is still
	/// placed under its parent. With no parent, the object stays at the scene root.
	/// </summary>
	static GameObject Make(string name, GameObject parent = null, string tag = "Untagged", bool active = true)
	{
		GameObject go = new GameObject(name);
		go.tag = tag;
		if (parent != null)
		{
			go.transform.parent = parent.transform;
		}
		go.SetActive(active);
		return go;
	}

	/// <summary>
	/// The new object gets just this one component added. The component is returned, so callers
	/// reach the object through gameObject.
	/// </summary>
	static T Add<T>(string name, GameObject parent = null, string tag = "Untagged", bool active = true) where T : Component
	{
		return Make(name, parent, tag, active).AddComponent<T>();
	}

	static UILabel Label(string name, GameObject parent, string text = "")
	{
		UILabel label = Add<UILabel>(name, parent);
		label.text = text;
		return label;
	}

	/// <summary>
	/// Passing false for enabled makes Program report the object as not pressable; isTrigger is set
	/// only for rockets.
	/// </summary>
	static void Box(GameObject go, Vector3 size, bool enabled = true, bool isTrigger = false)
	{
		BoxCollider box = go.AddComponent<BoxCollider>();
		box.size = size;
		box.enabled = enabled;
		box.isTrigger = isTrigger;
	}

	/// <summary>
	/// The texture carries only a name, which is all that show prints for a UITexture.
	/// </summary>
	static Texture Art(string name)
	{
		return new Texture { name = name };
	}

	/// <summary>
	/// Each sound manager gets its own AudioSource and a click clip named button_click.
	/// </summary>
	static MusicControllerUI SoundManager(string name, GameObject parent)
	{
		MusicControllerUI sound = Add<MusicControllerUI>(name, parent);
		sound.audio_source = sound.gameObject.AddComponent<AudioSource>();
		sound.btnClickClip = new AudioClip { name = "button_click" };
		return sound;
	}

	static void MainMenu()
	{
		// Managers carries Dont_Destroy, and the sound, ads, store and analytics objects sit under
		// it.
		GameObject managers = Make("Managers");
		managers.AddComponent<Dont_Destroy>();
		SoundManager("SoundManager", managers);
		Add<AdsManager>("GoogleMobileAdsObj", managers);
		// The pack sizes set here are what OpenIABTest credits: 5000, 15000 and 40000 coins, and
		// 10, 30 and 80 gems.
		OpenIABTest inApp = Add<OpenIABTest>("InApp", managers, "InApp");
		inApp.coinsPack1 = 5000;
		inApp.coinsPack2 = 15000;
		inApp.coinsPack3 = 40000;
		inApp.jemsPack1 = 10;
		inApp.jemsPack2 = 30;
		inApp.jemsPack3 = 80;
		Add<GoogleAnalyticsV3>("Analytics", managers, "Analytics");

		MainMenuUIController menu = Add<MainMenuUIController>("MainMenu");
		// The bottom bar starts at its tween's from position, 120 units down, and the tween lasts
		// half a second.
		menu.BottonBarTweener = Add<TweenPosition>("BottomBar", menu.gameObject);
		menu.BottonBarTweener.from = new Vector3(0, -120, 0);
		menu.BottonBarTweener.duration = 0.5f;
		menu.BottonBarTweener.transform.localPosition = menu.BottonBarTweener.from;
		// The quit panel starts inactive.
		menu.quitPanel = Add<QuitUIController>("QuitPanel", menu.gameObject, active: false).gameObject;
		GameObject removeAdsButton = Make("RemoveAdsBtn", menu.gameObject);
		// The remove-ads button keeps an enabled collider, so it can be clicked at once.
		Box(removeAdsButton, Vector3.one);
		menu.RemoveAds = Add<UISprite>("RemoveAds", removeAdsButton).gameObject;
	}

	static GameObject CongratulationPanel()
	{
		CongratulationPanel panel = Add<CongratulationPanel>("CongratulationPanel");
		// The gem and coin rows start hidden, each holding its own label.
		panel.jem = Make("Jem", panel.gameObject, active: false);
		panel.coin = Make("Coin", panel.gameObject, active: false);
		panel.jem_lbl = Label("JemLbl", panel.jem).gameObject;
		panel.coin_lbl = Label("CoinLbl", panel.coin).gameObject;
		return panel.gameObject;
	}

	static void GunSelection()
	{
		// This UI Root is untagged here, unlike the one in GamePlay, which is tagged UIRoot.
		Make("UI Root");
		// One object carries all three purchase-dialog controllers.
		GameObject panels = Make("RunTimePanelsShow");
		panels.AddComponent<ConfirmationController>();
		panels.AddComponent<NotEnoughCoins>();
		panels.AddComponent<NotEnoughJems>();

		ArsenalTypeController arsenal = Add<ArsenalTypeController>("ArsenalTypeController");
		arsenal.gunInitParent = Make("GunParent", arsenal.gameObject);
		// The buy button starts hidden, and its coin and gem price labels start at 0.
		arsenal.gun_buy_btn = Make("BuyBtn", arsenal.gameObject, active: false);
		arsenal.GunBuy_CoinLbl = Label("CoinPriceLbl", arsenal.gun_buy_btn, "0").gameObject;
		arsenal.GunBuy_DiamondLbl = Label("JemPriceLbl", arsenal.gun_buy_btn, "0").gameObject;

		WeaponsController weapons = Add<WeaponsController>("WeaponsController");
		// Bar and label indices 0 to 3 follow this order (Zoom, Range, Stability, ClipSize),
		// matching each gun's four bar and cost arrays.
		string[] stats = { "Zoom", "Range", "Stability", "ClipSize" };
		weapons.GunModelArray = new GameObject[4];
		weapons.GunStatsBars = stats.Select(stat => Add<UISlider>(stat + "Bar", weapons.gameObject)).ToArray();
		weapons.GunStatsCostLbls = stats.Select(stat => Label(stat + "CostLbl", weapons.gameObject)).ToArray();
		// Gun i is priced in steps. Gun 1 costs 10000 coins or 20 gems; its zoom bars run 30 to
		// 70, zoom upgrades cost 1000 to 3000, and range upgrades cost 1100 to 3100.
		for (int i = 0; i < 4; i++)
		{
			GunsModel gun = Add<GunsModel>("GunModel" + i, weapons.gameObject);
			gun.GunName = "Gun" + i;
			gun.CoinRateOfGunBuy = 5000 * (i + 1);
			gun.DiamondRateOfGunBuy = 10 * (i + 1);
			gun.ZoomProgBarUI = Steps(20 + 10 * i, 10);
			gun.RangeProgBarUI = Steps(25 + 10 * i, 10);
			gun.StabilityProgBarUI = Steps(30 + 10 * i, 10);
			gun.ClipSizeProgBarUI = Steps(35 + 10 * i, 10);
			gun.ZoomCost = Steps(500 * (i + 1), 500);
			gun.RangeCost = Steps(500 * (i + 1) + 100, 500);
			gun.StabilityCost = Steps(500 * (i + 1) + 200, 500);
			gun.ClipSizeCost = Steps(500 * (i + 1) + 300, 500);
			weapons.GunModelArray[i] = gun.gameObject;
		}
	}

	/// <summary>
	/// This returns five values from first in equal steps, so Steps(20, 10) gives 20, 30, 40, 50,
	/// 60.
	/// </summary>
	static int[] Steps(int first, int step)
	{
		return Enumerable.Range(0, 5).Select(k => first + k * step).ToArray();
	}

	static GameObject ConfirmationPanel()
	{
		// The price label and currency sprite sit under the panel.
		ConfirmationController panel = Add<ConfirmationController>("ConfirmationPanel");
		panel.price_lbl = Label("PriceLbl", panel.gameObject).gameObject;
		panel.currency_img = Add<UISprite>("CurrencyImg", panel.gameObject).gameObject;
		return panel.gameObject;
	}

	static void MissionSelection()
	{
		MissionSelectionUIController cities = Add<MissionSelectionUIController>("MissionSelection");
		// The description panel starts hidden, with its heading and description labels under it.
		cities.city_Description_Panel = Make("CityDescription_Panel", cities.gameObject, active: false);
		cities.city_Heading_Lbl = Label("CityHeadingLbl", cities.city_Description_Panel).gameObject;
		cities.city_Des_Lbl = Label("CityDesLbl", cities.city_Description_Panel).gameObject;
		cities.cityName_Lbl = Label("CityNameLbl", cities.gameObject).gameObject;
		// Index 0 is the unlocked art and index 1 the selected art.
		cities.textures = new[] { Art("city_unlocked"), Art("city_selected") };
		cities.AllCities = new GameObject[LevelsPerCity.Length];
		for (int i = 0; i < LevelsPerCity.Length; i++)
		{
			// Each city button starts with locked art and a disabled collider, so it can't be
			// clicked until a script enables the collider.
			UITexture city = Add<UITexture>("CityBtn_" + i, cities.gameObject);
			city.mainTexture = Art("city_locked");
			Box(city.gameObject, Vector3.one, false);
			cities.AllCities[i] = city.gameObject;
		}
	}

	static void MissionSubSelection()
	{
		Add<UIPanel>("TopBar");
		MissionSubUIController levels = Add<MissionSubUIController>("MissionSubSelection");
		// The loading screen starts hidden.
		levels.loadingScreen = Make("LoadingScreen", levels.gameObject, active: false);

		MenuHandler energy = Add<MenuHandler>("MenuHandler");
		energy.TimerLbl = Label("TimerLbl", energy.gameObject).gameObject;
		energy.StartMissionBtn = Make("StartMissionBtn", energy.gameObject);
		EnergyUI panel = Add<EnergyUI>("Energy_Panel", energy.gameObject);
		// There are five energy icons, Energy_1 to Energy_5, and all start hidden.
		panel.EnergyIcons = Enumerable.Range(1, 5).Select(k => Make("Energy_" + k, panel.gameObject, active: false)).ToArray();
		energy.Energy_Panel = panel.gameObject;
	}

	static GameObject City(int mission)
	{
		// Levels go five to a page, with level i+1 on page i/5: levels 1 to 5 on page 1, 6 to 10
		// on page 2, 11 to 15 on page 3. Chapter 2's ten levels leave page 3 empty, and more than
		// 15 levels would overrun pages.
		LevelsUIController city = Add<LevelsUIController>("City_" + mission);
		GameObject[] pages = new GameObject[3];
		for (int p = 0; p < 3; p++)
		{
			// Only the first page starts active, and each page's tween starts from 90 degrees on Y
			// and runs 0.3 seconds.
			TweenRotation tween = Add<TweenRotation>("Panel_" + (p + 1), city.gameObject, active: p == 0);
			tween.from = new Vector3(0, 90, 0);
			tween.duration = 0.3f;
			pages[p] = tween.gameObject;
		}
		// Every city fills the mission_1 page fields, whatever its number.
		city.mission_1_panel_1 = pages[0];
		city.mission_1_panel_2 = pages[1];
		city.mission_1_panel_3 = pages[2];
		city.UnlockLevelImg = Art("level_unlocked");
		int levels = LevelsPerCity[mission - 1];
		city.LevelBtnArray = new GameObject[levels];
		city.LevelBtnPressedArray = new GameObject[levels];
		for (int i = 0; i < levels; i++)
		{
			LevelClick button = Add<LevelClick>("Level_" + (i + 1), pages[i / 5]);
			button.LevelNumber = "Level_" + (i + 1);
			// LevelBtnArray holds the image objects, not the buttons. Buttons start with disabled
			// colliders, and their pressed overlays start hidden.
			Box(button.gameObject, Vector3.one, false);
			UITexture image = Add<UITexture>("LevelImg_" + (i + 1), button.gameObject);
			image.mainTexture = Art("level_locked");
			city.LevelBtnArray[i] = image.gameObject;
			city.LevelBtnPressedArray[i] = Make("LevelPressed_" + (i + 1), button.gameObject, active: false);
		}
		Add<UIPanel>("LevelsDescription_Panel", city.gameObject);
		return city.gameObject;
	}

	static void GamePlay()
	{
		RenderSettings.fog = true;
		// The tags set in this scene are what the Enemies prefab and the player's commands find
		// objects by.
		Make("UI Root", tag: "UIRoot");
		GamePlayController stage = Add<GamePlayController>("GamePlayController", tag: "GamePlayController");
		// There are four environments, all inactive at first.
		stage.evnvironment = Enumerable.Range(1, 4).Select(k => Make("Environment_" + k, stage.gameObject, active: false)).ToArray();
		Add<HurldeGenerator>("HurldeGenerator", tag: "HurldeGenerator");
		Add<SkyboxSetter>("SkyboxSetter", tag: "SkyboxSetter");
		Add<DestroyUsedItems>("MissionProps", tag: "MissionProps");
		// With no parent, this sound manager is a scene root.
		SoundManager("SoundManagerGamePlay", null);
		Make("City1", tag: "City1");
		Make("UnusedProp", tag: "UnUsedItem");
		// There is one pos_ marker per stage, pos_1_1 to pos_1_15 and pos_2_1 to pos_2_10, all at
		// SpawnPoint.
		for (int chapter = 1; chapter <= LevelsPerCity.Length; chapter++)
		{
			for (int level = 1; level <= LevelsPerCity[chapter - 1]; level++)
			{
				Make("pos_" + chapter + "_" + level).transform.position = SpawnPoint;
			}
		}
	}

	/// The intro camera keeps aiming at car1, which drives its path.
	static GameObject IntroCamera(int chapter, int stage)
	{
		GameObject intro = Make("Chapter_" + chapter + "_Cam_" + stage);
		// The Intro clip is 4 seconds long. car1 follows two waypoints 20 units apart along x at
		// speed 10, and the aiming camera starts 5 up and 10 back from the origin.
		intro.AddComponent<Animation>().clip = new AnimationClip { name = "Intro", length = 4 };
		splineMove path = Add<splineMove>("car1", intro);
		path.gameObject.AddComponent<move>();
		path.speed = 10;
		path.waypoints = new[] { Make("Waypoint_1", intro), Make("Waypoint_2", intro) }.Select(w => w.transform).ToArray();
		path.waypoints[0].position = new Vector3(0, 0, 20);
		path.waypoints[1].position = new Vector3(20, 0, 20);
		IntroCam1 aim = Add<IntroCam1>("IntroCamera", intro);
		aim.transform.position = new Vector3(0, 5, -10);
		aim.car1 = path.gameObject;
		return intro;
	}

	/// Stage 1 of chapter 1 holds a police car in the path of the rocket that Chapter1Stage1 launches.
	static GameObject Hurdles(int chapter, int stage)
	{
		GameObject hurdles = Make("Chapter_" + chapter + "_WayPoint_" + stage);
		// The stage script is found by name in the game's assembly, for example Chapter1Stage1. A
		// stage with no such type gets an object with no script.
		Type stageScript = typeof(GamePlayController).Assembly.GetType("Chapter" + chapter + "Stage" + stage);
		if (stageScript != null)
		{
			hurdles.AddComponent(stageScript);
		}
		if (chapter == 1 && stage == 1)
		{
			DestroyGameObject car = Add<DestroyGameObject>("PoliceCar", hurdles, "PoliceCar");
			// The police car has a fixed position, a 1.5-second CarFlip clip, a siren and a 2 by
			// 1.5 by 4 box.
			car.transform.position = new Vector3(55.06894f, -71.91216f, -113.2238f);
			car.CarFlip = new AnimationClip { name = "CarFlip", length = 1.5f };
			car.gameObject.AddComponent<Animation>().clip = car.CarFlip;
			car.gameObject.AddComponent<PoliceSyrineSound>();
			Box(car.gameObject, new Vector3(2, 1.5f, 4));
			// The police officer is tagged Police_Die and has a muzzle that starts hidden.
			PoliceMuzzleFlash police = Add<PoliceMuzzleFlash>("Police", hurdles, "Police_Die");
			police.gameObject.AddComponent<Animator>();
			police._polceMuzzle = Make("PoliceMuzzle", police.gameObject, active: false);
		}
		return hurdles;
	}

	static GameObject Rocket(string name)
	{
		// Every rocket name builds the same rocket: it moves along positive z at speed 20 and has
		// a trigger box.
		PropsTransform rocket = Add<PropsTransform>(name);
		rocket._moveDirection = PropsTransform.moveDirection.z_axis;
		rocket._direction_NegativePositive = PropsTransform.Direction_NegativePositive.direction_positive;
		rocket.speed = 20;
		Box(rocket.gameObject, Vector3.one, true, true);
		return rocket.gameObject;
	}

	/// As many enemies as GamePlayController's table gives, in a row along the stage's start view, and a civilian
	/// 10 degrees to its right.
	static GameObject Enemies(int chapter, int stage)
	{
		GameObject enemies = Make("Chapter_" + chapter + "_Enemy_" + stage);
		(float pitch, float yaw) view = StartViews[chapter - 1][stage - 1];
		// This reads totalEnemies from the live GamePlayController, so the prefab can only be
		// built while the GamePlay scene is loaded.
		int count = GameObject.FindGameObjectWithTag("GamePlayController").GetComponent<GamePlayController>().totalEnemies;
		for (int k = 0; k < count; k++)
		{
			GameObject enemy = Make("Enemy_" + (k + 1), enemies, "Enemies");
			// Enemy k sits 20 + 4k units from SpawnPoint along the stage's start view, so the
			// first is at 20 and the third at 28.
			enemy.transform.position = SpawnPoint + Quaternion.Euler(view.pitch, view.yaw, 0) * Vector3.forward * (20 + 4 * k);
			enemy.AddComponent<Animator>();
			enemy.AddComponent<EnemyManager>();
			TerroistAnimController fire = enemy.AddComponent<TerroistAnimController>();
			fire.muzzle = Add<MuzzleFlashDisabler>("Muzzle", enemy, active: false).gameObject;
			Box(enemy, new Vector3(1, 1.8f, 1));
			// The body box spans 0.9 above and below the enemy, and the head box spans 0.9 to 1.5
			// above it. The two boxes touch without overlapping, so a ray at head height hits the
			// Head.
			GameObject head = Make("Head", enemy, "Head");
			head.transform.localPosition = new Vector3(0, 1.2f, 0);
			Box(head, new Vector3(0.6f, 0.6f, 0.6f));
		}
		GameObject civilian = Make("Civilian", enemies, "Civilian");
		// The civilian stands 20 units out, 10 degrees of yaw to the right of the first enemy.
		civilian.transform.position = SpawnPoint + Quaternion.Euler(view.pitch, view.yaw + 10, 0) * Vector3.forward * 20;
		Box(civilian, new Vector3(1, 1.8f, 1));
		return enemies;
	}

	static GameObject Player()
	{
		// PlayerController holds FPSmain, which holds MainCamera, Gun (with GunModel and a hidden
		// MuzzleFlash) and GunViewCam.
		GameObject player = Make("PlayerController", tag: "Player");
		player.AddComponent<SetPlayerPositionAndRange>();
		FPSController look = player.AddComponent<FPSController>();
		look.FPSmain = Make("FPSmain", player);
		Add<Camera>("MainCamera", look.FPSmain, "MainCamera");
		player.AddComponent<FPSInputController>();
		GunHanddle hands = player.AddComponent<GunHanddle>();
		hands.gun = Add<Gun>("Gun", look.FPSmain, "Gun");
		hands.gunModel = Make("GunModel", hands.gun.gameObject);
		hands.muzzleFlash = Add<PlayerGunsMuzzleFlasher>("MuzzleFlash", hands.gun.gameObject, active: false).gameObject;
		Add<Camera>("GunViewCam", look.FPSmain, "GunViewCam");
		player.AddComponent<PlayerManager>();
		return player;
	}

	static GameObject Buttons()
	{
		// The zoom slider starts hidden and sends its events to the HUD object itself.
		GamePlayButtonsController hud = Add<GamePlayButtonsController>("Btns_GamePlay", tag: "GamePlayBtns");
		hud.slider1 = Add<UISlider>("ZoomSlider", hud.gameObject, active: false);
		hud.slider1.eventReceiver = hud.gameObject;
		hud.scopee = Make("Scope", hud.gameObject, active: false);
		hud.label_EnemiesKilled = Label("EnemiesKilledLbl", hud.gameObject);
		hud.label_EnemiesInTotal = Label("EnemiesInTotalLbl", hud.gameObject);
		// There are three bullet icons and three backgrounds, all hidden at first.
		hud.bullet_gui = Enumerable.Range(0, 3).Select(i => Make("Bullet_" + i, hud.gameObject, active: false)).ToArray();
		hud.bullet_bg = Enumerable.Range(0, 3).Select(i => Make("BulletBg_" + i, hud.gameObject, active: false)).ToArray();
		return hud.gameObject;
	}

	static GameObject MissionStatement()
	{
		DisplayCurrentLevelTasks tasks = Add<DisplayCurrentLevelTasks>("DisplayCurrentLevelTasks");
		tasks._label_heading = Label("HeadingLbl", tasks.gameObject);
		tasks._label_description = Label("DescriptionLbl", tasks.gameObject);
		return tasks.gameObject;
	}

	static GameObject PauseMenu()
	{
		PauseMenuController pause = Add<PauseMenuController>("Menu_Pause");
		pause._label_heading = Label("HeadingLbl", pause.gameObject);
		pause._label_description = Label("DescriptionLbl", pause.gameObject);
		// The pause, stage-completed and game-over panels each carry a hidden loading screen.
		pause.loadingScreen = Make("LoadingScreen", pause.gameObject, active: false);
		return pause.gameObject;
	}

	static GameObject StageCompleted()
	{
		MissionCompletedUIController win = Add<MissionCompletedUIController>("Stage_Completed");
		win._label_HeadShot = Label("HeadShotLbl", win.gameObject);
		win._label_RewardCoins = Label("RewardCoinsLbl", win.gameObject);
		win._label_TotalCoins = Label("TotalCoinsLbl", win.gameObject);
		win.loadingScreen = Make("LoadingScreen", win.gameObject, active: false);
		return win.gameObject;
	}

	static GameObject GameOver()
	{
		GameOverController lost = Add<GameOverController>("GameOver");
		lost._label_heading = Label("HeadingLbl", lost.gameObject);
		lost._label_description = Label("DescriptionLbl", lost.gameObject);
		lost.loadingScreen = Make("LoadingScreen", lost.gameObject, active: false);
		return lost.gameObject;
	}
}
