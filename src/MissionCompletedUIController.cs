/*
 * Runs the mission-completed panel. On start it reads the head-shot count and coin reward from
 * PlayerPrefs and adds the reward to the StoreManager balance. It also hides the player and the
 * gameplay buttons, and logs a success event when an object tagged Analytics is found. Update
 * copies the three numbers into labels every frame. Quit, Retry and Next each play a click,
 * restore time, fade in and start loadingTime, which after three seconds loads the main menu,
 * reloads the stage or moves on.
 */
using UnityEngine;
using System.Collections;

public class MissionCompletedUIController : MonoBehaviour 
{
	public UILabel _label_HeadShot;
	public UILabel _label_RewardCoins;
	public UILabel _label_TotalCoins;

	int headShots, rewardCoins, totalCoins;
	public GoogleAnalyticsV3 ref_analytics;

	GameObject _fadeIn;
	public GameObject loadingScreen;

	//	Use this for initialization
	void Start () 
	{
		headShots = PlayerPrefs.GetInt("HeadShots", 0);
		rewardCoins = PlayerPrefs.GetInt("CoinRewards", 0);
		
		Singleton<StoreManager>.Instance.AddCoins(rewardCoins);
		// The total is read after adding, so it already includes this reward.
		totalCoins = Singleton<StoreManager>.Instance.GetCoinsCount();

		// Requires an active object tagged Player; otherwise FindGameObjectWithTag returns null
		// and this throws.
		GameObject.FindGameObjectWithTag("Player").SetActive(false);
		GameObject[] btns = GameObject.FindGameObjectsWithTag("GamePlayBtns");
		foreach (var btn in btns)
		{
			btn.SetActive (false);
		}
		
		//analytic
		if (GameObject.FindGameObjectWithTag ("Analytics") != null)
		{
			ref_analytics = GameObject.FindGameObjectWithTag ("Analytics").GetComponent<GoogleAnalyticsV3>();
		}
		
		if (ref_analytics != null)
		{
			ref_analytics.LogEvent(new EventHitBuilder()
			                       .SetEventCategory("LevelStatus")
			                       .SetEventAction(" Successed On: Mission "+Singleton<MissionController>.Instance.selectedMission + " Level ")
			                       .SetEventValue(Singleton<MissionController>.Instance.selectedLevel));
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
		_label_HeadShot.text = headShots.ToString();
		_label_RewardCoins.text = rewardCoins.ToString();
		_label_TotalCoins.text = totalCoins.ToString();
	}

	#region Button_Events #mark

	public void BtnPressed_Quit()
	{
		GameObject.Find("SoundManagerGamePlay").SendMessage("playBtnClickSound",SendMessageOptions.DontRequireReceiver);
		GenerateFadeIn ();
		
		StartCoroutine(loadingTime(1));
	}

	public void BtnPressed_Retry()
	{
		GameObject.Find("SoundManagerGamePlay").SendMessage("playBtnClickSound",SendMessageOptions.DontRequireReceiver);
		GenerateFadeIn ();
		StartCoroutine(loadingTime(2));
	}

	public void BtnPressed_Next()
	{
		GameObject.Find("SoundManagerGamePlay").SendMessage("playBtnClickSound",SendMessageOptions.DontRequireReceiver);
		GenerateFadeIn ();
		StartCoroutine(loadingTime(3));
	}

	void GenerateFadeIn() 
	{
		// Time is set back to 1 first: a pause leaves it at 0, and the scaled WaitForSeconds in
		// loadingTime would never finish at that value.
		Time.timeScale = 1.0f;
		GameObject[] objects = GameObject.FindGameObjectsWithTag("GamePlayBtns");

		foreach(GameObject btn in objects)
		{
			btn.SetActive(false);
		}

		_fadeIn = Instantiate (Resources.Load ("Fade_In_Complete"), new Vector3 (0, 0, 0), Quaternion.Euler (0, 0, 0)) as GameObject;
		_fadeIn.transform.parent = GameObject.FindGameObjectWithTag ("UIRoot").transform;
		_fadeIn.transform.localPosition = new Vector3 (0, 0, 0);
		_fadeIn.transform.localScale = new Vector3 (1, 1, 1);
	}

	IEnumerator loadingTime(int typ)
	{
			loadingScreen.SetActive(true);
			yield return new WaitForSeconds (3f);
			// typ 1 comes from Quit, 2 from Retry and 3 from Next.
			if (typ == 1) {
			Application.LoadLevel("MainMenu");
			if (GameObject.Find("GoogleMobileAdsObj") != null)
			{
				GameObject.Find("GoogleMobileAdsObj").SendMessage("ShowBanner");
				GameObject.Find("GoogleMobileAdsObj").SendMessage("ShowInterstitial");
			}
		}
			if (typ == 2) {
			if (GameObject.Find("GoogleMobileAdsObj") != null)
			{
				GameObject.Find("GoogleMobileAdsObj").SendMessage("show_heyzapp");
			}
				// StageCompleted has already advanced selectedLevel, so stepping it back makes the
				// reload replay the same level.
				Singleton<MissionController>.Instance.selectedLevel--;
				Application.LoadLevel (Application.loadedLevel);
	
		}
			else if (typ == 3) {
					// selectedLevel was advanced on completion, so a value above the mission's
					// level count means its last level was just cleared. For a 12-level mission,
					// clearing level 12 gives 13 and loads MissionSelection. Otherwise the reload
					// plays the next level.
					if (Singleton<MissionController>.Instance.selectedLevel > Singleton<MissionController>.Instance.GetTotalLevelsInSelectedMission ()) {
						if (GameObject.Find("GoogleMobileAdsObj") != null)
						{
							GameObject.Find("GoogleMobileAdsObj").SendMessage("ShowInterstitial");
							GameObject.Find("GoogleMobileAdsObj").SendMessage("ShowBanner");
						}
							Application.LoadLevel ("MissionSelection");
					} else {
						if (GameObject.Find("GoogleMobileAdsObj") != null)
						{
							GameObject.Find("GoogleMobileAdsObj").SendMessage("show_heyzapp");
						}
						Application.LoadLevel (Application.loadedLevel);
					}
			}
		}

	#endregion
}
