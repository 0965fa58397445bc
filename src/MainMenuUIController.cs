/*
 * Main menu screen. It reacts to the remove-ads purchase callback by saving the status, greying
 * the button, setting an achievement and showing a reward panel. On start it records the
 * first-launch time, tweens in the bottom bar and starts analytics and AppsFlyer tracking. It also
 * opens the settings and quit panels, loads the gun selection scene and forwards the remove-ads
 * purchase to the OpenIABTest component. Static flags keep once-per-run work from repeating when
 * the scene is reloaded.
 */
using UnityEngine;

public class MainMenuUIController : MonoBehaviour {
	
	public TweenPosition BottonBarTweener;
	private MusicControllerUI musicControllerInstance;
	
	private OpenIABTest openIAB;
	public GameObject quitPanel;
	
	public GameObject RemoveAds;
	
	/// <summary>
	/// The handler is subscribed only while this menu is enabled and removed in OnDisable, so
	/// purchase callbacks never reach a disabled or destroyed menu.
	/// </summary>
	void OnEnable()
	{
        OpenIABEventManager.uiCallBack += inAppSuccessCB;
	}
	
	void OnDisable()
	{
        OpenIABEventManager.uiCallBack -= inAppSuccessCB;
	}
	
	public void inAppSuccessCB(int id)
	{
        switch (id) 
        {
            // Id 0 is the remove-ads purchase. The status is saved before UIRemoveAds, so it
            // already sees the purchase.
            case 0:
            {
                Debug.Log(" CB Succces removeAdds");
                PlayerPrefs.SetInt("RemoveAdsStatus",1);
                UIRemoveAds();
                AchievementUnlocked();
                InitializeCongratsPanel();
                
            	PlayerPrefs.SetInt("CollectRewardIndex",0);
				
                break;
            }         
            case 1:
            {
				
				
                break;
            }
      	}
	}
	
	void AchievementUnlocked()
	{
		// The achievement flags are written only the first time, so repeated purchases leave them
		// unchanged.
		if(PlayerPrefs.GetInt("ach_0",0) == 0)
		{
			PlayerPrefs.SetInt("ach_0",1);
			PlayerPrefs.SetInt("ach_unlocked_0",1);
		}
	}
	
	void InitializeCongratsPanel()
	{
		// Loads the congratulation prefab under this menu, resets its scale to one after
		// reparenting and shows both reward icons with fixed labels of 2 and 200.
		GameObject congratsPanel = Instantiate(Resources.Load("UIPrefab/CongratulationPanel")) as GameObject;
		congratsPanel.transform.parent =this.gameObject.transform;
		congratsPanel.transform.localScale = Vector3.one;
		
		congratsPanel.GetComponent<CongratulationPanel>().jem.SetActive(true);
		congratsPanel.GetComponent<CongratulationPanel>().coin.SetActive(true);
		congratsPanel.GetComponent<CongratulationPanel>().jem_lbl.GetComponent<UILabel>().text = "2";
		congratsPanel.GetComponent<CongratulationPanel>().coin_lbl.GetComponent<UILabel>().text = "200";
		congratsPanel.GetComponent<CongratulationPanel>().jem.transform.localPosition = new Vector3(115f,-36f,0f);
		congratsPanel.GetComponent<CongratulationPanel>().coin.transform.localPosition = new Vector3(-50f,-36f,0f);
	}
	
	void UIRemoveAds()
	{
		// Makes the remove-ads button unusable by disabling its parent's collider. This runs at
		// Start and again right after the purchase callback saves the status.
		if(PlayerPrefs.GetInt("RemoveAdsStatus",0) == 1)
		{
			RemoveAds.transform.parent.GetComponent<BoxCollider>().enabled  = false;
			RemoveAds.GetComponent<UISprite>().color = new Color(25f,25f,25f,255f);
		}
	}
	
	void Awake()
	{
	}
	
	
	// Use this for initialization
	void Start () 
	{
		 // The first-launch time is written once and kept on later launches, as TimeInSeconds
		 // converted to int.
		 if(!PlayerPrefs.HasKey("InitialTimeInSeconds"))
		 {
			 Debug.Log("HasKey init");
			 PlayerPrefs.SetInt("InitialTimeInSeconds",System.Convert.ToInt32(TimeInSeconds()));
		 }
		 
		UIRemoveAds();
		Invoke("ShowBottonBar",0.2f);
		
		// Assiging all the instances
		musicControllerInstance = GameObject.Find("SoundManager").GetComponent<MusicControllerUI>();
		
		GameObject InAppObject = GameObject.FindGameObjectWithTag("InApp");
		if(InAppObject != null)
		{
			openIAB = InAppObject.GetComponent<OpenIABTest>();
		}
		
		if(GameObject.FindGameObjectWithTag("Analytics")!=null)
		{
		ref_analytics = GameObject.FindGameObjectWithTag("Analytics").GetComponent<GoogleAnalyticsV3>();
		}
		// is_analytics and isCalled are static, so they survive scene reloads. The analytics
		// session and launch tracking start once per app run, while the event and screen below are
		// logged on every visit.
		if(is_analytics == false)
		{
			is_analytics = true;
			if(ref_analytics!=null)
				ref_analytics.StartSession();
			
			
		}
		if(ref_analytics!=null)
		{
			ref_analytics.LogEvent(new EventHitBuilder().SetEventCategory("Rooftop Snipper Shooter Main Menu:").SetEventAction("show"));
			ref_analytics.LogScreen("Rooftop Snipper Shooter Main Menu");
		}	
		
		if(isCalled ==false)
		{
			AppsFlyer.setAppsFlyerKey("YOUR_APPSFLYER_DEV_KEY");
			AppsFlyer.trackAppLaunch();
			isCalled = true;
		}
		// Runs after 0.2 seconds. The static counter i rises by one on each call, so the first
		// main-menu visit sends "1" and the second sends "2".
		Invoke("calling_appflare", 0.2f);
	}
	
	public double TimeInSeconds()
	{
		 // Returns the seconds elapsed since this fixed UTC reference point, as a double.
		 System.DateTime reference = new System.DateTime(1970, 1, 1, 8, 0, 0, System.DateTimeKind.Utc);
		 double sec_since_1970 = (System.DateTime.UtcNow - reference).TotalSeconds;
		 
		 return sec_since_1970;
	}
	
	public void OptionMenuShow()
	{
		musicControllerInstance.playBtnClickSound();
		OptionMenuInitialize();
		HideBottonBar();
	}
	
	public void PlayBtnClicked()
	{
		 musicControllerInstance.playBtnClickSound();
		 Application.LoadLevel("GunSelection");
	}
	
	public void HideBottonBar()
	{
		 BottonBarTweener.Play(false);
	}
	
	public void ShowBottonBar()
	{
		BottonBarTweener.Play(true);
	}
	
	void OptionMenuInitialize()
	{
		// The settings panel is parented to this menu at scale one; OptionMenuShow also hides the
		// bottom bar.
		GameObject SettingsOptionsPanel = Instantiate(Resources.Load("UIPrefab/SettingsOptions"),transform.position,transform.rotation) as GameObject ;
		SettingsOptionsPanel.transform.parent = this.gameObject.transform;
		SettingsOptionsPanel.transform.localScale = Vector3.one;
	}
	

	
	public void removeAds()
	{
		// openIAB is set only if an object tagged InApp existed at Start; otherwise this call
		// throws NullReferenceException.
		openIAB.purchaseRemoveAdds();
	}
	
	public void QuitButtonClicked()
	{
		quitPanel.SetActive(true);
		GameObject.Find("GoogleMobileAdsObj").SendMessage("ShowInterstitial");
	}
	
	public void link_1()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.eldelio.russian.car.theft");
	}
	public void link_2()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.eldelio.race.to.deaths");
	}
	
	public void link_3()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.eldelio.moderncommand.survivorkiller");
	}
	
	public static bool is_analytics;
	 public GoogleAnalyticsV3 ref_analytics;
	
	static bool isCalled;
	static int i=1;
	
	public void calling_appflare()
	{
		AppsFlyer.trackEvent ("Start", i.ToString());
		i++;		
	}
}
