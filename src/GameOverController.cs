/*
 * Drives the mission-failed panel. On creation it reads the selected chapter and stage from the
 * MissionController singleton and writes a heading and tip into the two labels. Start disables the
 * player object, restores normal time, hides the gameplay buttons, asks the ads object for a
 * banner and logs a failure event to analytics. Quit, Retry and Next Stage each play a click
 * sound, do the same time and button reset, and start loadingTime, which shows the loading screen,
 * waits, sends an ad request and changes scene. Resume only restores time and removes the panel.
 */
using UnityEngine;
using System.Collections;

public class GameOverController : MonoBehaviour 
{
	#region VARIABLES
	GameObject fadeInout;

	//fadeIn object -> the color covering the screen
	GameObject _fadeIn;

	//reference of GamePlayController script 
	GamePlayController _gamePlayController;

	public UILabel _label_heading;				//heading label
	public UILabel _label_description;			//description label

	/// <summary>
	/// Set once in Awake and read again in Start for the analytics event. The chapter comes from
	/// selectedMission and the stage from selectedLevel.
	/// </summary>
	int _chapterNumber, _missionNumber;			//mission chapter and stage number

	/// <summary>
	/// Public, but Start overwrites it with the component on the Analytics-tagged object whenever
	/// one exists. An inspector value is used only when no such object is found.
	/// </summary>
	public GoogleAnalyticsV3 ref_analytics;		//reference to google analytics instance
	/// <summary>
	/// Must be assigned, because loadingTime activates it before the wait and before any scene
	/// change.
	/// </summary>
	public GameObject loadingScreen;
	
	/// <summary>
	/// Every heading holds the same text, so the panel heading does not vary by chapter or stage;
	/// only the tip does.
	/// </summary>
	string heading_chapter_1_mission_1 = "Mission Failed!";
	string heading_chapter_1_mission_2 = "Mission Failed!";
	string heading_chapter_1_mission_3 = "Mission Failed!";
	string heading_chapter_1_mission_4 = "Mission Failed!";
	string heading_chapter_1_mission_5 = "Mission Failed!";

	string heading_chapter_2_mission_1 = "Mission Failed!";
	string heading_chapter_2_mission_2 = "Mission Failed!";
	string heading_chapter_2_mission_3 = "Mission Failed!";
	string heading_chapter_2_mission_4 = "Mission Failed!";
	string heading_chapter_2_mission_5 = "Mission Failed!";

	string heading_chapter_3_mission_1 = "Mission Failed!";
	string heading_chapter_3_mission_2 = "Mission Failed!";
	string heading_chapter_3_mission_3 = "Mission Failed!";
	string heading_chapter_3_mission_4 = "Mission Failed!";
	string heading_chapter_3_mission_5 = "Mission Failed!";

	/// <summary>
	/// Tips are what ShowMissionStatement writes into the description label. Chapter 3 uses one tip
	/// for all five stages.
	/// </summary>
	string tip_chapter_1_mission_1 = "Shoot the criminals";
	string tip_chapter_1_mission_2 = "Eliminate the De Vito Gang";
	string tip_chapter_1_mission_3 = "Kill all criminals to control the flow of weapons";
	string tip_chapter_1_mission_4 = "Protect the civilians and shoot the robbers";
	string tip_chapter_1_mission_5 = "Exterminate the extortion ring and protect civilians";

	string tip_chapter_2_mission_1 = "Put a dent in the drug trade by taking over the factory";
	string tip_chapter_2_mission_2 = "Protect the businesses";
	string tip_chapter_2_mission_3 = "Assist the police in taking out the criminals";
	string tip_chapter_2_mission_4 = "Support the police team and take out the extortion mafia";
	string tip_chapter_2_mission_5 = "Put a dent in the drug trade and eliminate the gangs";

	string tip_chapter_3_mission_1 = "Neutralise 11 gang members";
	string tip_chapter_3_mission_2 = "Neutralise 11 gang members";
	string tip_chapter_3_mission_3 = "Neutralise 11 gang members";
	string tip_chapter_3_mission_4 = "Neutralise 11 gang members";
	string tip_chapter_3_mission_5 = "Neutralise 11 gang members";

	string description_chapter_1_mission_1 = "A grueling chase has resulted in criminals cornered by police. Eliminate them!";
	string description_chapter_1_mission_2 = "The De Vito Gang was transporting a container full of drugs when it overturned on a bridge. The criminals are now engaged in a firefight with the police. Shoot them on sight.";
	string description_chapter_1_mission_3 = "Intel indicates the local mafia are trying to move a large cache of weapons into the city. Intercept and take control of the shipment.";
	string description_chapter_1_mission_4 = "Criminals have been reported robbing a bank. Innocent civilians are being hostage. Save them!";
	string description_chapter_1_mission_5 = "Agents have followed a gang member to their drug making facility and have encountered resistance. Neutralize all criminals.";

	string description_chapter_2_mission_1 = "Agents have followed a gang member to their drug making facility and have encountered resistance. Neutralize all criminals.";
	string description_chapter_2_mission_2 = "There has been a shooting incident at a shopping complex in downtown. Engage and neutralize any threat encountered.";
	string description_chapter_2_mission_3 = "A police squad has been engaged by criminals in the underpass to the suburbs. A firefight has also been reported. Assist the squad in dealing with the criminals.";
	string description_chapter_2_mission_4 = "A land extortion mafia gang has fired on a police reconnaissance team. They are holding out in a rundown district in the city. Assist them in overcoming the situation.";
	string description_chapter_2_mission_5 = "Reports indicate a large shipment of drugs coming into port this evening. The mafia is heavily guarding the port. Eliminate them!";

	string description_chapter_3_mission_1 = string.Empty;
	string description_chapter_3_mission_2 = string.Empty;
	string description_chapter_3_mission_3 = string.Empty;
	string description_chapter_3_mission_4 = string.Empty;
	string description_chapter_3_mission_5 = string.Empty;
	#endregion

	#region MONO_METHODS
	/// <summary>
	/// Runs before Start, so the labels already hold this stage's text when the panel first
	/// appears. An object tagged GamePlayController must exist, since its component is fetched
	/// without a check.
	/// </summary>
	void Awake()
	{
		_gamePlayController = GameObject.FindGameObjectWithTag("GamePlayController").GetComponent<GamePlayController>();

		//get selected chapter and mission numbers
		_chapterNumber = Singleton<MissionController>.Instance.selectedMission;
		_missionNumber = Singleton<MissionController>.Instance.selectedLevel;
		
		//show mission statement as per the chapter and stage
		ShowMissionStatement(_chapterNumber, _missionNumber);
	}

	/// <summary>
	/// Picks the texts by chapter in the outer switch and by stage in the inner one. Only chapters
	/// 1 to 3 and stages 1 to 5 match; any other pair leaves both labels with the text they already
	/// had. Example: chapter 2, stage 4 sets the shared failure heading and the tip about
	/// supporting the police team.
	/// </summary>
	public void ShowMissionStatement(int chapter, int stage)
	{
		switch(chapter)
		{
		case 1://chapter 1
		{
			switch(stage)
			{
			//chapter 1 stage 1
			case 1:
			{
				_label_heading.text = heading_chapter_1_mission_1;
				_label_description.text = tip_chapter_1_mission_1;
				break;
			}
				
				//chapter 1 stage 2
			case 2:
			{
				_label_heading.text = heading_chapter_1_mission_2;
				_label_description.text = tip_chapter_1_mission_2;
				break;
			}
				
				//chapter 1 stage 3
			case 3:
			{
				_label_heading.text = heading_chapter_1_mission_3;
				_label_description.text = tip_chapter_1_mission_3;
				break;
			}
				
				//chapter 1 stage 4
			case 4:
			{
				_label_heading.text = heading_chapter_1_mission_4;
				_label_description.text = tip_chapter_1_mission_4;
				break;
			}
				
				//chapter 1 stage 5
			case 5:
			{
				_label_heading.text = heading_chapter_1_mission_5;
				_label_description.text = tip_chapter_1_mission_5;
				break;
			}
			}
			break;
		}

		case 2://chapter 2
		{
			switch(stage)
			{
				//chapter 2 stage 1
			case 1:
			{
				_label_heading.text = heading_chapter_2_mission_1;
				_label_description.text = tip_chapter_2_mission_1;
				break;
			}
				
				//chapter 2 stage 2
			case 2:
			{
				_label_heading.text = heading_chapter_2_mission_2;
				_label_description.text = tip_chapter_2_mission_2;
				break;
			}
				
				//chapter 2 stage 3
			case 3:
			{
				_label_heading.text = heading_chapter_2_mission_3;
				_label_description.text = tip_chapter_2_mission_3;
				break;
			}
				
				//chapter 2 stage 4
			case 4:
			{
				_label_heading.text = heading_chapter_2_mission_4;
				_label_description.text = tip_chapter_2_mission_4;
				break;
			}
				
				//chapter 2 stage 5
			case 5:
			{
				_label_heading.text = heading_chapter_2_mission_5;
				_label_description.text = tip_chapter_2_mission_5;
				break;
			}
			}

			break;
		}

		case 3://chapter 3
		{
			switch(stage)
			{
				//chapter 3 stage 1
			case 1:
			{
				_label_heading.text = heading_chapter_3_mission_1;
				_label_description.text = tip_chapter_3_mission_1;
				break;
			}
				
				//chapter 3 stage 2
			case 2:
			{
				_label_heading.text = heading_chapter_3_mission_2;
				_label_description.text = tip_chapter_3_mission_2;
				break;
			}
				
				//chapter 3 stage 3
			case 3:
			{
				_label_heading.text = heading_chapter_3_mission_3;
				_label_description.text = tip_chapter_3_mission_3;
				break;
			}
				
				//chapter 3 stage 4
			case 4:
			{
				_label_heading.text = heading_chapter_3_mission_4;
				_label_description.text = tip_chapter_3_mission_4;
				break;
			}
				
				//chapter 3 stage 5
			case 5:
			{
				_label_heading.text = heading_chapter_3_mission_5;
				_label_description.text = tip_chapter_3_mission_5;
				break;
			}
			}
			break;
		}
		}
	}




	// Use this for initialization
	void Start ()
	{
		// Requires an active object tagged Player, which is deactivated so the failed player stops
		// acting while the panel is up.
		GameObject.FindGameObjectWithTag ("Player").SetActive (false);
		// Restores the time scale and hides the gameplay buttons as soon as the panel starts,
		// before any button is pressed.
		GenerateFadeIn ();

		//call function to show google banner ad
		if(GameObject.Find("GoogleMobileAdsObj") != null)
		{
			// SendMessage here uses the default options, so Unity logs an error if nothing on the
			// ads object handles ShowBanner.
			GameObject.Find("GoogleMobileAdsObj").SendMessage("ShowBanner");
		}

		//call to google analytic sevice to log event regarding the player status
		//if player failed the mission selected
		//upload player status data to server
		if(GameObject.FindGameObjectWithTag("Analytics") != null)
		{
			ref_analytics = GameObject.FindGameObjectWithTag("Analytics").GetComponent<GoogleAnalyticsV3>();
		}
		if(ref_analytics != null)
		{
		// The action text embeds both numbers. For chapter 2, stage 3 it reads " Failed On:
		// Mission 2 Level 3", with event value 3. No event is sent when no analytics component is
		// available.
		ref_analytics.LogEvent(
			new EventHitBuilder()
				.SetEventCategory("LevelStatus")
				.SetEventAction(" Failed On: Mission " + _chapterNumber + " Level " + _missionNumber)
				.SetEventValue(_missionNumber)		
			);
		}
	}

	#endregion

	#region BUTTON_CLICKS
	/// <summary>
	/// Quit, Retry and Next Stage differ only in the code passed to loadingTime. Code 1 goes to the
	/// main menu; codes 2 and 3 reload the current scene.
	/// </summary>
	public void BtnPressed_Quit()
	{
		// DontRequireReceiver lets the call pass silently when nothing handles playBtnClickSound,
		// but an object named SoundManagerGamePlay must exist.
		GameObject.Find ("SoundManagerGamePlay").SendMessage ("playBtnClickSound", SendMessageOptions.DontRequireReceiver);

		// Must run before the coroutine. WaitForSeconds counts scaled time, so if the time scale
		// were still 0 the loading wait would never end.
		GenerateFadeIn ();
		StartCoroutine(loadingTime(1));
	}

	public void BtnPressed_Retry()
	{
		GameObject.Find ("SoundManagerGamePlay").SendMessage ("playBtnClickSound", SendMessageOptions.DontRequireReceiver);

		GenerateFadeIn ();
		StartCoroutine(loadingTime(2));
	}

	/// <summary>
	/// Unlike the other buttons, it neither hides the gameplay buttons nor loads a scene. It
	/// unpauses time and removes this panel a tenth of a second later.
	/// </summary>
	public void BtnPressed_Resume()
	{
		GameObject.Find ("SoundManagerGamePlay").SendMessage ("playBtnClickSound", SendMessageOptions.DontRequireReceiver);

		//resume game
		Time.timeScale = 1f;
		Destroy (this.gameObject, 0.1f);
	}
	public void BtnPressed_NextStage()
	{		
		GameObject.Find ("SoundManagerGamePlay").SendMessage ("playBtnClickSound", SendMessageOptions.DontRequireReceiver);

		GenerateFadeIn ();
		StartCoroutine(loadingTime(3));
	}
	#endregion

	#region CUSTOM_METHODS
	/// <summary>
	/// Creates no fade object. It sets the time scale back to 1 and deactivates every active object
	/// tagged GamePlayBtns.
	/// </summary>
	void GenerateFadeIn()
	{
		//resume game
		Time.timeScale = 1f;

		GameObject[] gameSceneBtns = GameObject.FindGameObjectsWithTag ("GamePlayBtns");
		foreach(GameObject btn in gameSceneBtns)
		{
			btn.SetActive(false);
		}
	}

	/// <summary>
	/// After a three-second wait with the loading screen shown, typ decides what happens next. Code
	/// 1 requests an interstitial and a banner, then opens MainMenu; codes 2 and 3 send
	/// show_heyzapp and reload Application.loadedLevel. Any other value leaves the loading screen
	/// showing in the current scene.
	/// </summary>
	IEnumerator loadingTime(int typ)
	{
		loadingScreen.SetActive(true);
		yield return new WaitForSeconds(3f);
		if (typ == 1) {
			// Each ad request is guarded, so the scene still changes when no ads object exists.
			if(GameObject.Find("GoogleMobileAdsObj") != null)
			{
				GameObject.Find("GoogleMobileAdsObj").SendMessage("ShowInterstitial");
				GameObject.Find("GoogleMobileAdsObj").SendMessage("ShowBanner");
			}
			//go to main menu
			Application.LoadLevel ("MainMenu");
		}
		if (typ == 2) {
			if(GameObject.Find("GoogleMobileAdsObj") != null)
			{
				GameObject.Find("GoogleMobileAdsObj").SendMessage("show_heyzapp");
			}
			//reload level
			Application.LoadLevel (Application.loadedLevel);		
		}
		if (typ == 3) {
			if(GameObject.Find("GoogleMobileAdsObj") != null)
			{
				GameObject.Find("GoogleMobileAdsObj").SendMessage("show_heyzapp");
			}
			//reload level
			Application.LoadLevel (Application.loadedLevel);		
		}
	}
	#endregion
}
