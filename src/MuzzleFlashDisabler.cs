using UnityEngine;

public class MuzzleFlashDisabler : MonoBehaviour {

	int counter;
	int cycles;//random count between 2 to 6

	/// <summary>
	/// Starts a flicker of 2 to 6 off/on cycles; Random.Range excludes its upper bound of 7.
	/// </summary>
	public void MuzzleFlashOnner(){
		counter = 0;
		
		cycles = Random.Range(2,7);
		
		Invoke("HideFlash",0.05f);
	}

	/// <summary>
	/// Hides the flash and counts one cycle; stops once the chosen count is reached.
	/// </summary>
	void HideFlash(){
		CancelInvoke("HideFlash");
		gameObject.SetActive(false);

		counter++;

		if(counter >= cycles)
		{
			//End of the muzzlingh
			CancelInvoke("ShowFlash");
			return;
		}

		Invoke("ShowFlash",0.05f);
	}

	/// <summary>
	/// Shows the flash for 0.09 seconds, then hands back to HideFlash.
	/// </summary>
	void ShowFlash(){
		CancelInvoke("ShowFlash");
		gameObject.SetActive(true);
		Invoke("HideFlash",0.09f);
	}
}
