/*
 * Drives the pause panel. On creation it reads the selected chapter and stage from the
 * MissionController singleton and shows a mission title and tip in two labels. Quit and Retry
 * restore time, hide the gameplay buttons, place a fade prefab over the UI, start loadingTime to
 * switch scene after a short wait, and send an ad request at once. Resume restores time, clears
 * the pause flag on the tagged Gun and removes the panel. Unlike the game-over panel, it plays no
 * click sound and logs nothing.
 */
using UnityEngine;
using System.Collections;

public class PauseMenuController : MonoBehaviour 
{
	#region VARIABLES
	//fadeIn object -> the color covering the screen
	GameObject _fadeIn;

	//reference of GamePlayController script 
	GamePlayController _gamePlayController;

	public UILabel _label_heading;				//heading label
	public UILabel _label_description;			//description label

	int _chapterNumber, _missionNumber;			//mission chapter and stage number

	public GameObject loadingScreen;
	
	/// <summary>
	/// The chapter 1 and 2 titles and descriptions are public and static, so they are shared by
	/// every instance and can be read through the class itself. The chapter 3 headings are private
	/// instance fields.
	/// </summary>
	public static string heading_chapter_1_mission_1 = "Cornered";
	public static string heading_chapter_1_mission_2 = "Bridge Engagement";
	public static string heading_chapter_1_mission_3 = "Port to Port";
	public static string heading_chapter_1_mission_4 = "Clear Check";
	public static string heading_chapter_1_mission_5 = "Bounced Check";
	
	public static string heading_chapter_2_mission_1 = "Drug Wars";
	public static string heading_chapter_2_mission_2 = "Window Shopping";
	public static string heading_chapter_2_mission_3 = "Moving Out";
	public static string heading_chapter_2_mission_4 = "Surveillance";
	public static string heading_chapter_2_mission_5 = "The Big Haul";
	
	string heading_chapter_3_mission_1 = string.Empty;
	string heading_chapter_3_mission_2 = string.Empty;
	string heading_chapter_3_mission_3 = string.Empty;
	string heading_chapter_3_mission_4 = string.Empty;
	string heading_chapter_3_mission_5 = string.Empty;



	/// <summary>
	/// Tips are what reaches the description label. All five chapter 3 stages share one tip.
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
	
	public static string description_chapter_1_mission_1 = "A grueling chase has resulted in criminals cornered by police. Eliminate them!";
	public static string description_chapter_1_mission_2 = "The De Vito Gang was transporting a container full of drugs when it overturned on a bridge. The criminals are now engaged in a firefight with the police. Shoot them on sight.";
	public static string description_chapter_1_mission_3 = "Intel indicates the local mafia are trying to move a large cache of weapons into the city. Intercept and take control of the shipment.";
	public static string description_chapter_1_mission_4 = "Criminals have been reported robbing a bank. Innocent civilians are being hostage. Save them!";
	public static string description_chapter_1_mission_5 = "A local thug has attacked a hospital after they refused to pay extortion money. Civilians are trapped in the firefight. Protect the innocents.";
	
	public static string description_chapter_2_mission_1 = "Our agents have followed a gang member to their drug making facility and have encountered resistance. Assist them.";
	public static string description_chapter_2_mission_2 = "There has been a shooting incident at a shopping complex in downtown. Looters are on the lose and eliminate all resistance";
	public static string description_chapter_2_mission_3 = "A police squad has been engaged by criminals in the underpass to the suburbs. A firefight has also been reported. Assist the squad in dealing with the criminals.";
	public static string description_chapter_2_mission_4 = "A land extortion mafia gang has fired on a police reconnaissance team. They are holding out in a rundown district in the city. Assist them in overcoming the situation.";
	public static string description_chapter_2_mission_5 = "Reports indicate a large shipment of drugs coming into port this evening. The mafia is heavily guarding the port. Eliminate them!";
	
	/// <summary>
	/// Description strings are never shown here, where only headings and tips reach the labels; the
	/// mission statement at a stage's start shows them.
	/// </summary>
	string description_chapter_3_mission_1 = string.Empty;
	string description_chapter_3_mission_2 = string.Empty;
	string description_chapter_3_mission_3 = string.Empty;
	string description_chapter_3_mission_4 = string.Empty;
	string description_chapter_3_mission_5 = string.Empty;
	#endregion




	#region MONO_METHODS
	/// <summary>
	/// Runs before the panel's first frame, so the labels show the stage's title as soon as the
	/// panel opens. Needs an object tagged GamePlayController and the MissionController singleton.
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
	/// The chapter picks the outer case and the stage the inner one. Only 1 to 3 and 1 to 5 match;
	/// other values leave both labels as they were. Example: chapter 1, stage 2 shows the title
	/// Bridge Engagement with the tip about the De Vito Gang.
	/// </summary>
	void ShowMissionStatement(int chapter, int stage)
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





	#endregion




	/// <summary>
	/// Sets the time scale back to 1 so the loading wait can run, deactivates every active
	/// GamePlayBtns object, then creates the Fade_In_Complete prefab from Resources under the
	/// UIRoot object.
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
		
		//get reference of the fadeIn prefab
		_fadeIn = Instantiate(Resources.Load("Fade_In_Complete"), new Vector3(0,0,0), Quaternion.Euler(0,0,0)) as GameObject;
		
		//set position of the fadeIn
		_fadeIn.transform.parent = GameObject.FindGameObjectWithTag("UIRoot").transform;
		// Assigning transform.parent keeps the world position, so the local position and scale are
		// reset to put the fade at the UI root's origin at unit scale.
		_fadeIn.transform.localPosition = new Vector3(0f,0f,0f);
		_fadeIn.transform.localScale = new Vector3(1f,1f,1f);
	}



	
	#region BUTTON_CLICKS
	/// <summary>
	/// GenerateFadeIn restores time first. The coroutine then runs up to its wait and returns, so
	/// the interstitial request goes out straight away, about two seconds before MainMenu loads.
	/// </summary>
	public void BtnPressed_Quit()
	{
		
		GenerateFadeIn ();
		
		StartCoroutine(loadingTime(1));
		if(GameObject.Find("GoogleMobileAdsObj") != null)
		{
			GameObject.Find("GoogleMobileAdsObj").SendMessage("ShowInterstitial");
		}
	}
	
	/// <summary>
	/// Same flow as Quit, but with code 2, which reloads the current scene, and show_heyzapp as the
	/// ad request.
	/// </summary>
	public void BtnPressed_Retry()
	{
		
		GenerateFadeIn ();
		StartCoroutine(loadingTime(2));
		if(GameObject.Find("GoogleMobileAdsObj") != null)
		{
			GameObject.Find("GoogleMobileAdsObj").SendMessage("show_heyzapp");
		}
	}
	
	/// <summary>
	/// Loads nothing and leaves the gameplay buttons as they are.
	/// </summary>
	public void BtnPressed_Resume()
	{
		
		//resume game
		Time.timeScale = 1f;
		// Only the first active Gun-tagged object found is unpaused; any others keep their flag.
		if(GameObject.FindGameObjectWithTag("Gun") != null)
		{
			GameObject.FindGameObjectWithTag("Gun").GetComponent<Gun>().isPaused = false;
		}
		// The 0.1-second delay is counted in scaled time, which was just set to 1.
		Destroy (this.gameObject, 0.1f);
	}
	
	
	/// <summary>
	/// Shows the loading screen and waits two seconds of scaled time. Code 1 then opens MainMenu
	/// and code 2 reloads Application.loadedLevel; any other value leaves the loading screen
	/// showing.
	/// </summary>
	IEnumerator loadingTime(int typ)
	{
		loadingScreen.SetActive(true);
		yield return new WaitForSeconds(2f);
		if (typ == 1) 
		{
			// Go to main menu
			Application.LoadLevel("MainMenu");
		}
		if (typ == 2) 
		{
			// Reload level
			Application.LoadLevel(Application.loadedLevel);
		}
		
	}
	#endregion
}
