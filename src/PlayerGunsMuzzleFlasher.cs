/*
 * Each time it is enabled, the flash object deactivates itself 0.045 seconds later.
 */
using UnityEngine;

public class PlayerGunsMuzzleFlasher : MonoBehaviour 
{
	void OnEnable () 
	{
		Invoke ("HideFlash", 0.045f);
	}

	void HideFlash()
	{
		CancelInvoke ("HideFlash");

		gameObject.SetActive (false);
	}
}
