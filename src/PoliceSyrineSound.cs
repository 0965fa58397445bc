/*
 * Sends the PoliceCarSyrine message to SoundManagerGamePlay once, at start.
 */
using UnityEngine;

public class PoliceSyrineSound : MonoBehaviour 
{
	void Start ()
	{
		GameObject.Find("SoundManagerGamePlay").SendMessage("PoliceCarSyrine", SendMessageOptions.DontRequireReceiver);	
	}
}
