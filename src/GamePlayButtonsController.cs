/*
 * Drives the gameplay HUD: fire, pause, restart, the zoom slider, touch forwarding to the player's
 * GunHanddle, the enemy counters and the bullet icons. GamePlayController instantiates the button
 * prefab and must call StartCallsFromGamePlayController before the counters update, because Update
 * waits for gameStarts and a cached controller. Fire and the slider fetch their player component
 * when it is not yet cached. The slider's Zoom calls and the touch handlers use the GunHanddle
 * cached at start without any check. Bullet icons are shown on reload and hidden one per shot,
 * indexed from 1.
 */
using UnityEngine;
using System.Collections;

public class GamePlayButtonsController : MonoBehaviour
{

	GunHanddle _gunHanddle;
	float slider = 0;
	float currentFOV;
	public UISlider slider1;
	public GameObject scopee ;
	FPSInputController fpscInput;
	float BarValue;
	public bool gameStarts,gamePaused,gameOver;
	int totalEnemies;
	public UILabel label_EnemiesKilled;
	public UILabel label_EnemiesInTotal;
	GamePlayController _gamePlayController;

	public GameObject[] bullet_gui;
	public GameObject[] bullet_bg;
	int current_bullet_number;

	GameObject _pauseMenu;
	// Use this for initialization
	void Start ()
	{
		player_reloaded ();
	}

	/// <summary>
	/// Receives the stage's enemy total and caches the player's gun and input, the camera's field
	/// of view and the GamePlayController. Setting gameStarts here is what lets Update start
	/// refreshing the labels.
	/// </summary>
	public void StartCallsFromGamePlayController(int enemyCount)
	{
		totalEnemies = enemyCount;
		_gunHanddle = GameObject.FindGameObjectWithTag("Player").GetComponent<GunHanddle>();
		slider1.gameObject.SetActive (true);
		fpscInput = GameObject.FindGameObjectWithTag ("Player").GetComponent<FPSInputController> ();
		currentFOV = GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<Camera> ().fieldOfView;
		slider = 0;
		gameStarts = true;
		_gamePlayController = GameObject.FindGameObjectWithTag("GamePlayController").GetComponent<GamePlayController>();
	}

	// Update is called once per frame
	void Update ()
	{

		// While paused or after game over the labels are not refreshed, so they keep their last
		// values.
		if(gameStarts && !gamePaused && !gameOver && _gamePlayController != null)
		{
			label_EnemiesKilled.text = _gamePlayController.enemyKilled.ToString();
			label_EnemiesInTotal.text = totalEnemies.ToString();
		}

	}

	public void BtnPressed_Fire()
	{
		if(_gunHanddle == null)
		{
			_gunHanddle = GameObject.FindGameObjectWithTag("Player").GetComponent<GunHanddle>();
		}
		if(_gunHanddle != null)
		{
			_gunHanddle.Shoot();
		}
	}

	public void BtnPressed_Restart()
	{
		// Time scale is restored first because BtnPressed_Pause sets it to zero, and that global
		// value carries over into the reloaded scene.
		Time.timeScale = 1.0f;

		Application.LoadLevel (Application.loadedLevel);

	}

	public void OnSliderChange()
	{
		slider = slider1.value;
		if(fpscInput == null)
		{
			fpscInput = GameObject.FindGameObjectWithTag("Player").GetComponent<FPSInputController>();
		}
		if(fpscInput != null)
		{
			fpscInput.IncreseSliderValue(slider);
		}
		// The scope toggles, and Zoom is called, only when the slider crosses between zero and a
		// positive value. This means Zoom runs once per change of state rather than on every
		// slider move.
		if (slider > 0 && !scopee.activeInHierarchy) 
		{
			scopee.SetActive (true);
			_gunHanddle.Zoom();
		}
		else if (slider == 0 && scopee.activeInHierarchy) 
		{
			scopee.SetActive (false);
			_gunHanddle.Zoom();
		}
	}

	public void BtnPressed_Pause()
	{
		if (GameObject.FindGameObjectWithTag ("Gun") != null) 
		{
			GameObject.FindGameObjectWithTag("Gun").GetComponent<Gun>().isPaused = true;
		}
		GameObject.Find("SoundManagerGamePlay").SendMessage("playBtnClickSound",SendMessageOptions.DontRequireReceiver);
		_pauseMenu = Instantiate(Resources.Load("Menu_Pause"), new Vector3(0,0,0), Quaternion.Euler(0,0,0)) as GameObject;
		_pauseMenu.transform.parent = GameObject.FindGameObjectWithTag ("UIRoot").transform;				
		_pauseMenu.transform.localPosition = new Vector3(0, 0, 0);
		_pauseMenu.transform.localScale = new Vector3(1, 1, 1);

         // Freezing time stops scaled updates, Invoke timers and WaitForSeconds while the pause
         // menu is up. BtnPressed_Restart sets it back to 1.
         Time.timeScale = 0;

	}

	public void touchStart()
	{
		// Forwards the touch state to a makeTouch method on the gun's object; if nothing there has
		// that method, the message is ignored.
		_gunHanddle.SendMessage ("makeTouch", true, SendMessageOptions.DontRequireReceiver);
	}
	public void touchEnd()
	{
		_gunHanddle.SendMessage ("makeTouch", false, SendMessageOptions.DontRequireReceiver);
	}

	IEnumerator TimeScaleController (int temp)
	{
		// Waits 0.2 seconds only when temp is 1 and then ends; it changes no state.
		if(temp == 1)
		{ 
			yield return new WaitForSeconds (.2f);
		}
	}

	public void player_shooted()
	{
		// Hides the icon at the current index, then lowers the count. Index 0 is never hidden:
		// with five icons, shots one to five hide indices 5 down to 1, and further shots only push
		// the count below zero.
		if (current_bullet_number > 0) 
		{
			bullet_gui [current_bullet_number].SetActive (false);
		}
		current_bullet_number = current_bullet_number - 1;
	}

	public void player_reloaded()
	{
		GunsModel _gunsModel = Singleton<WeaponsController>.Instance.GetGunModel();
		if(_gunsModel != null)
		{
			current_bullet_number = Singleton<WeaponsController>.Instance.GetGunModel().GetGunClipSize ();
		}
		else
		{
			current_bullet_number = 38;
		}
		// Converts rounds to icons at 38 rounds each, using integer division. A 76-round clip
		// gives 2 icons, the fallback of 38 gives 1, and a clip under 38 gives none.
		current_bullet_number = current_bullet_number /38;

		// Icons start at index 1, so bullet_gui and bullet_bg need at least count + 1 entries.
		for (int i = 1; i <= current_bullet_number; i++) 
		{
			bullet_gui [i].SetActive (true);
			bullet_bg [i].SetActive (true);
		}
	}
}
