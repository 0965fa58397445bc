using UnityEngine;

public class MuzzleFlashDisabler : MonoBehaviour {

	int counter;
	int temp;//random time between 2 to 6

	/// <summary>
	/// Starts a flicker of 2 to 6 off/on cycles; Random.Range excludes its upper bound of 7.
	/// </summary>
	public void MuzzleFlashOnner(){
		counter = 0;
		
		temp = Random.Range(2,7);
		
		Invoke("Abc",0.05f);
	}

	/// <summary>
	/// Hides the flash and counts one cycle; stops once the chosen count is reached.
	/// </summary>
	void Abc(){
		CancelInvoke("Abc");
		gameObject.SetActive(false);

		counter++;

		if(counter >= temp)
		{
			//End of the muzzlingh
			CancelInvoke("Xyz");
			return;
		}

		Invoke("Xyz",0.05f);
	}

	/// <summary>
	/// Shows the flash for 0.09 seconds, then hands back to Abc to hide it.
	/// </summary>
	void Xyz(){
		CancelInvoke("Xyz");
		gameObject.SetActive(true);
		Invoke("Abc",0.09f);
	}
}
