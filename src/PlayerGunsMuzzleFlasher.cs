using UnityEngine;

/// <summary>
/// Hides the muzzle flash 0.045 seconds after each activation, so every enable gives one short
/// flash.
/// </summary>
public class PlayerGunsMuzzleFlasher : MonoBehaviour 
{
	void OnEnable () 
	{
		Invoke ("Invoke_Method", 0.045f);
	}

	void Invoke_Method()
	{
		CancelInvoke ("Invoke_Method");

		gameObject.SetActive (false);
	}
}
