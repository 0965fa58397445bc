/*
 * Keeps player health between 0 and 100 and shows it on a slider prefab parented under the UIRoot
 * object. It sends sound messages on damage and death, and calls GameOver on the
 * GamePlayController when health hits 0.
 */
using UnityEngine;

public class PlayerManager : MonoBehaviour
{	
	GameObject playerHealthBar;
 	float playerHealth = 100;
	GamePlayController _gamePlayController;
	GameObject _uiRoot;
	
	void Start ()
	{
		_uiRoot = GameObject.FindGameObjectWithTag("UIRoot");
		playerHealthBar = Instantiate(Resources.Load("PlayerHealthBar"),Vector3.zero,Quaternion.Euler(0,0,0)) as GameObject;	
		playerHealthBar.transform.parent = _uiRoot.transform;
		playerHealthBar.transform.localPosition = new Vector3(30,205,0);
		playerHealthBar.transform.localScale = new Vector3(1,1,1);
		
		_gamePlayController = GameObject.FindGameObjectWithTag("GamePlayController").GetComponent<GamePlayController>();
	}
	
	public void DamageToPlayer()
	{	
 		GameObject.Find("SoundManagerGamePlay").SendMessage("PlayerDamageSound", SendMessageOptions.DontRequireReceiver);	

		// Each hit removes 10, so ten hits take health from 100 to 0. At 0 the subtraction is
		// skipped, but the zero branch below still runs again.
		if(playerHealth>0)
			playerHealth -= 10;
		
		if(playerHealth <= 0)
		{
			GameObject.Find("SoundManagerGamePlay").SendMessage("PlayerDyingSound", SendMessageOptions.DontRequireReceiver);	
			playerHealth = 0;
			
			if(_gamePlayController!=null)
				_gamePlayController.GameOver();
		}
	}
	
	public void CiviliansDieByPlayer()
	{
		// Forcing 0 makes the check below always pass, whatever health remained.
		playerHealth = 0;
		
		if(playerHealth <= 0)
		{
			GameObject.Find("SoundManagerGamePlay").SendMessage("PlayerDyingSound", SendMessageOptions.DontRequireReceiver);	
			playerHealth = 0;
			
			if(_gamePlayController!=null)
				_gamePlayController.GameOver();
		}
	}
	
	void Update ()
	{
		if(playerHealthBar!=null)	
			playerHealthBar.GetComponent<UISlider>().value = playerHealth/100;
	}

}
