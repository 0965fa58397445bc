/*
 * Runs the life cycle of a stage. It reads the selected chapter and level from MissionController
 * and plays an intro camera. It then spawns enemies, the player and the gameplay buttons, counts
 * kills, and shows the completed or game-over screens. Awake fills the per-stage enemy table and
 * Start builds the stage. The FadeInOut coroutine shows the mission statement once the intro
 * animation ends. LoadRescoursesAfterFadeOut is public and not called in this class; it spawns the
 * enemies, the player and the buttons. Kills arrive through EnemyKilled and the player's death
 * through GameOver.
 */
using UnityEngine;
using System.Collections;

public class GamePlayController : MonoBehaviour 
{
	GameObject _introCamera;
	GameObject _uiRoot;
	Animation _animation;
	int _chapterNumber;
	int _wayPoint;
	HurldeGenerator _hurldeGenerator;
	SliderValueReceiver _sliderValueReceiver;
	[HideInInspector]
	public int totalEnemies;
	[HideInInspector]
	public int enemyKilled;
	SkyboxSetter _skyBoxSetter;
	public Transform[] player_start_pos;
	public int level_number_acc_chapters = 0;
	/// <summary>
	/// Enemy count per stage, indexed [chapter - 1, level - 1] over 3 chapters by 15 levels and
	/// filled in Awake. For example, chapter 2 level 3 reads [1,2] = 7.
	/// </summary>
	int[,] enemyArray = new int[3,15];

	public GameObject[] evnvironment;

	#region headAches
	GameObject _fadeInOut;
	GameObject _missionStatementDisplayer;
	GameObject _player;
	DisplayCurrentLevelTasks _displayCurrentLevelTasks;
	SetPlayerPositionAndRange _setPlayerPositionAndRange;
	GameObject enemies;
	GameObject btns_GamePlay;
	bool gameCompleted;
	GameObject _stageCompleted;
	TerroistAnimController _terroistAnimController;

	int[] max_levels = {00, 04, 05, 06};
	GameObject bloodMirrorSplatter;
	#endregion

	void Awake()
	{
		totalEnemies = 0;
		enemyKilled = 0;
		#region mark

		// Keeps the device screen from dimming during play.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		_uiRoot = GameObject.FindGameObjectWithTag("UIRoot");
		_hurldeGenerator = GameObject.FindGameObjectWithTag("HurldeGenerator").GetComponent<HurldeGenerator>();
		#endregion
		enemyArray [0, 0] = 4;
		enemyArray [0, 1] = 4;
		enemyArray [0, 2] = 5;
		
		enemyArray [0, 3] = 6;
		enemyArray [0, 4] = 8;
		enemyArray [0, 5] = 8;
		
		enemyArray [0, 6] = 8;
		enemyArray [0, 7] = 9;
		enemyArray [0, 8] = 10;
		
		enemyArray [0, 9] = 10;
		enemyArray [0, 10] = 12;
		enemyArray [0, 11] = 12;
		
		enemyArray [0, 12] = 10;
		enemyArray [0, 13] = 10;
		enemyArray [0, 14] = 12;

		enemyArray [1, 0] = 6;
		enemyArray [1, 1] = 7;
		enemyArray [1, 2] = 7;
		
		enemyArray [1, 3] = 8;
		enemyArray [1, 4] = 8;
		enemyArray [1, 5] = 10;
		
		enemyArray [1, 6] = 10;
		enemyArray [1, 7] = 8;
		enemyArray [1, 8] = 8;
		
		enemyArray [1, 9] = 9;
		enemyArray [1, 10] = 11;
		enemyArray [1, 11] = 11;
		
		enemyArray [1, 12] = 11;
		enemyArray [1, 13] = 11;
		enemyArray [1, 14] = 11;

		enemyArray [2, 0] = 8;
		enemyArray [2, 1] = 8;
		enemyArray [2, 2] = 9;
		
		enemyArray [2, 3] = 10;
		enemyArray [2, 4] = 10;
		enemyArray [2, 5] = 10;
		
		enemyArray [2, 6] = 12;
		enemyArray [2, 7] = 12;
		enemyArray [2, 8] = 4;
		
		enemyArray [2, 9] = 4;
		enemyArray [2, 10] = 4;
		enemyArray [2, 11] = 4;
		
		enemyArray [2, 12] = 4;
		enemyArray [2, 13] = 4;
		enemyArray [2, 14] = 4;
	}

	void Start ()
	{
		InstantiateChapters();
		// Zeroes the head-shot total that EnemyManager increments on each head shot.
		PlayerPrefs.SetInt("HeadShots", 0);
		// Hides the ad banner only when an object with that name exists in the scene.
		if (GameObject.Find("GoogleMobileAdsObj") != null)
		{
			GameObject.Find("GoogleMobileAdsObj").SendMessage("HideBanner");
		}

	}

	void Active_Objects()
	{
		// Activates one environment object by chapter and level range. Chapter 1 uses index 0 for
		// levels 1–6, index 3 for levels 7–11 and index 1 for level 12. Chapter 2 uses index 1 for
		// levels 1–7, and chapter 3 uses index 2 for levels 1–5. Any other combination activates
		// none.
		if (_chapterNumber == 1 && (_wayPoint >= 1 && _wayPoint <= 6)) {
			evnvironment [0].SetActive (true);
		} 
		else if (_chapterNumber == 2 && (_wayPoint >= 1 && _wayPoint <= 7)) {
			evnvironment [1].SetActive (true);
		} 
		else if (_chapterNumber == 3 && (_wayPoint >= 1 && _wayPoint <= 5)) {
						evnvironment [2].SetActive (true);
				} else if (_chapterNumber == 1 && (_wayPoint >= 7 && _wayPoint <= 11)) {
						evnvironment [3].SetActive (true);
				} else if (_chapterNumber == 1 && (_wayPoint == 12)) {
						evnvironment [1].SetActive (true);
				}
	}

	#region Generate EveryTHing #mark

	void InstantiateChapters()
	{
		// _chapterNumber must be set first, because InstantiateStage, Active_Objects and
		// set_sky_box all read it.
		_chapterNumber = Singleton<MissionController>.Instance.selectedMission;
		Destroy (GameObject.FindGameObjectWithTag ("City1"));
		InstantiateStage();
		Active_Objects ();
		set_sky_box ();
	}

	public void set_sky_box ()
	{
		// Needs an object tagged SkyboxSetter in the scene; the null check below covers only a
		// missing component on it.
		_skyBoxSetter = GameObject.FindGameObjectWithTag("SkyboxSetter").GetComponent<SkyboxSetter>();
		if(_skyBoxSetter != null)
		{
			_skyBoxSetter.SetSkyBoxWithMissions(_chapterNumber);
		}		
	}
	
	void InstantiateStage()
	{
		_wayPoint = Singleton<MissionController>.Instance.selectedLevel;
		// create_camera must run before the coroutine starts, because the fade delay is the intro
		// clip's length plus 0.2 seconds.
		create_camera();
		
		StartCoroutine(FadeInOut(_animation.clip.length + 0.2f));
		
		_hurldeGenerator.GenerateHurdelsAccordingToChapterAndMissions(_chapterNumber, _wayPoint);
		
		// Both numbers are 1-based: chapter 1 level 12 reads enemyArray[0,11] = 12. A chapter
		// outside 1–3 or a level outside 1–15 throws.
		totalEnemies = enemyArray[_chapterNumber-1,_wayPoint-1];
	}

	public void create_camera ()
	{
		if(_chapterNumber == 1)
		{
			// The prefab path comes from the level number, for example Chapter1/Chapter_1_Cam_4
			// for level 4.
			_introCamera = Resources.Load("Chapter1/Chapter_1_Cam_" + _wayPoint) as GameObject;
		}
		else if(_chapterNumber == 2)
		{
			_introCamera = Resources.Load("Chapter2/Chapter_2_Cam_" + _wayPoint) as GameObject;
		}
		else if(_chapterNumber == 3)
		{
			_introCamera = Resources.Load("Chapter3/Chapter_3_Cam_" + _wayPoint) as GameObject;
		}
		// Throws if the chapter is not 1 to 3 or the prefab is missing, because _introCamera stays
		// null.
		_introCamera = Instantiate(_introCamera, _introCamera.transform.position, _introCamera.transform.rotation) as GameObject;
		// This Animation's clip supplies the length that InstantiateStage uses for the fade delay.
		_animation = _introCamera.GetComponent<Animation>();
		_animation.enabled = true;
	}

	#endregion

	#region Life Cycle Of Stage #mark
	
	IEnumerator FadeInOut(float animLength)
	{
		// The intro camera is destroyed only at the end, after the fade and the mission statement
		// are up.
		yield return new WaitForSeconds(animLength);
		_fadeInOut = Resources.Load("Fade_In") as GameObject;
		Instantiate(_fadeInOut, _fadeInOut.transform.position, _fadeInOut.transform.rotation);
		
		_missionStatementDisplayer = Instantiate(Resources.Load("DisplayCurrentLevelTasks"), transform.position, transform.rotation) as GameObject;
		// Parenting under UIRoot and then resetting the local position, rotation and scale puts
		// the panel at the UI origin at unit scale, whatever the spawn transform was.
		_missionStatementDisplayer.transform.parent = _uiRoot.transform;
		_missionStatementDisplayer.transform.localPosition = new Vector3(0, 0, 0);
		_missionStatementDisplayer.transform.localRotation = Quaternion.Euler(0,0,0);
		_missionStatementDisplayer.transform.localScale = new Vector3(1, 1, 1);
		
		_displayCurrentLevelTasks = _missionStatementDisplayer.GetComponent<DisplayCurrentLevelTasks>();
		_displayCurrentLevelTasks.ShowMissionStatement(_chapterNumber, _wayPoint);
		
		Destroy(_introCamera);
	}
	
	public void LoadRescoursesAfterFadeOut()
	{
		_fadeInOut = Resources.Load("Fade_Out") as GameObject;
		Instantiate(_fadeInOut, _fadeInOut.transform.position, _fadeInOut.transform.rotation);
		
		// Removes the mission-statement panel that FadeInOut created, so this is meant to run
		// after that coroutine.
		Destroy(_missionStatementDisplayer);

					enemies = Instantiate (Resources.Load ("Enemies/Chapter_" + _chapterNumber + "_Enemy_" + _wayPoint), new Vector3 (0, 0, 0), Quaternion.Euler (0, 0, 0)) as GameObject;
					// Needs a scene object named pos_<chapter>_<level>, for example pos_1_4;
					// without it, the player spawn on the next lines throws.
					GameObject spawnPoint = GameObject.Find ("pos_" + _chapterNumber.ToString () + "_" + _wayPoint.ToString ());
					print ("pos: pos_" + _chapterNumber.ToString () + "_" + _wayPoint.ToString ());
					_player = Instantiate (Resources.Load ("PlayerController"), spawnPoint.transform.position, Quaternion.Euler (0, 0, 0)) as GameObject;

					_setPlayerPositionAndRange = _player.GetComponent<SetPlayerPositionAndRange> ();
					_setPlayerPositionAndRange.SetPositionAndRange (_chapterNumber, _wayPoint);
		
		btns_GamePlay = Instantiate (Resources.Load ("Btns_GamePlay"), new Vector3 (0, 0, 0), Quaternion.Euler (0, 0, 0)) as GameObject;
		if (btns_GamePlay != null) {
						btns_GamePlay.transform.parent = _uiRoot.transform;
						btns_GamePlay.transform.localPosition = new Vector3 (0, 0, 0);
						btns_GamePlay.transform.localScale = new Vector3 (1, 1, 1);
				}
		// Passes the same table entry as totalEnemies, so the HUD total matches the kill count
		// that ends the stage.
		btns_GamePlay.GetComponent<GamePlayButtonsController>().StartCallsFromGamePlayController(enemyArray[_chapterNumber-1,_wayPoint-1]);
		
		// Frees loaded assets that nothing references any more after the loads above.
		Resources.UnloadUnusedAssets();
	}
	#endregion
	
	#region Events #mark

	public void EnemyKilled()
	{
		enemyKilled ++;
		Debug.Log("enemyKilled : "+enemyKilled);
		Debug.Log("total enemy " +totalEnemies);
		// Once kills reach totalEnemies, StageCompleted is scheduled 3.5 seconds later. Further
		// kills schedule it again, and the gameCompleted flag turns those extra calls into no-ops.
		if(enemyKilled >= totalEnemies)
		{
			Invoke ("StageCompleted", 3.5f);
			
		}
	}

	void StageCompleted()
	{
		if(gameCompleted) 
			return;
		Debug.Log("StageCompleted");
		gameCompleted = true;
		_stageCompleted = Instantiate (Resources.Load ("Stage_Completed"), new Vector3 (0, 0, 0), Quaternion.Euler (0, 0, 0)) as GameObject;
		_stageCompleted.transform.parent = _uiRoot.transform;
		_stageCompleted.transform.localPosition = new Vector3(0, 0, 0);
		_stageCompleted.transform.localScale = new Vector3(1, 1, 1);
		
		
		Singleton<MissionController>.Instance.UnLockedNextLevel();
		// selectedLevel now names the following level. MissionCompletedUIController's retry steps
		// it back by one, and its Next compares it with the mission's level count.
		Singleton<MissionController>.Instance.selectedLevel++;
	}

	public void GameOver() // when the play is killed i-e game over this function is called.
	{
		bloodMirrorSplatter = Instantiate (Resources.Load ("GameOver_MirrorSplatter"), new Vector3 (0, 0, 0), Quaternion.Euler (0, 0, 0)) as GameObject;
		bloodMirrorSplatter.transform.parent = _uiRoot.transform;
		bloodMirrorSplatter.transform.localPosition = new Vector3 (1, 1, 1);
		bloodMirrorSplatter.transform.localScale = new Vector3 (1, 1, 1);

		// Requires the player spawned by LoadRescoursesAfterFadeOut; _player is assigned nowhere
		// else in this class.
		_player.GetComponent<FPSController> ().gameOver = true;
		GameObject[] enemeies = GameObject.FindGameObjectsWithTag ("Enemies");
		
		// Only active enemies that have a TerroistAnimController are told the game is over.
		foreach (GameObject _Enemy in enemeies) {
						if (_Enemy.activeInHierarchy) {				
								_terroistAnimController = _Enemy.GetComponent<TerroistAnimController> ();
								if (_terroistAnimController != null) {
										_terroistAnimController.GameOver ();
								}
						}
				}

		// Requires an active object tagged GunViewCam; FindWithTag returns null otherwise and this
		// line throws.
		GameObject.FindWithTag ("GunViewCam").SetActive (false);

		Invoke ("CallToGameOver", 2);
	}

	void CallToGameOver()
	{
		// Cancels any other pending CallToGameOver calls, so GameOver calls made within the same
		// two seconds produce a single panel.
		CancelInvoke("CallToGameOver");
		GameObject gameOver = Instantiate (Resources.Load ("GameOver"), new Vector3 (0, 0, 0), Quaternion.Euler (0, 0, 0)) as GameObject;
		gameOver.transform.parent = _uiRoot.transform;
		gameOver.transform.localPosition = new Vector3 (0, 0, 0);
		gameOver.transform.localScale = new Vector3 (1, 1, 1);
	}

	public void RestartGame()
	{
		_fadeInOut = Resources.Load ("Fade_In_Complete") as GameObject;
		Instantiate (_fadeInOut, _fadeInOut.transform.position, _fadeInOut.transform.rotation);
		Application.LoadLevel (Application.loadedLevel);
	}
	

	#endregion
}
