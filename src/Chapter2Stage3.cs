/*
 * Spawns the Rocket2_3 prefab from Resources at a fixed position and rotation when the object
 * starts.
 */
using UnityEngine;

public class Chapter2Stage3 : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		Instantiate(Resources.Load("Rocket2_3"),new Vector3(593.8198f,-77.71459f,-1036.491f),Quaternion.Euler(0,0,90));
	}
}
