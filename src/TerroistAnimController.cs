using UnityEngine;

/// <summary>
/// On each enemy: once started it fires at the player every fireInterval seconds, until it dies, the game is over or no player is left to fire at.
/// </summary>
public class TerroistAnimController : MonoBehaviour
{
	[HideInInspector]
	public bool isDie;
	public float fireInterval = 3;
	public GameObject muzzle;

	public void PlayTerrositAnim()
	{
		GetComponent<Animator>().SetBool("canFire", true);
		InvokeRepeating("FireOnPlayer", fireInterval, fireInterval);
	}

	void FireOnPlayer()
	{
		if(isDie || GameObject.FindGameObjectWithTag("Player") == null)
		{
			CancelInvoke("FireOnPlayer");
			return;
		}
		muzzle.SetActive(true);
		muzzle.GetComponent<MuzzleFlashDisabler>().MuzzleFlashOnner();
		GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerManager>().DamageToPlayer();
	}

	public void GameOver()
	{
		CancelInvoke("FireOnPlayer");
		GetComponent<Animator>().SetBool("canFire", false);
	}
}
