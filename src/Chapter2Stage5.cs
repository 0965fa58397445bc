/*
 * Spawns the Rocket2_5 prefab from Resources at a fixed position and rotation when the object
 * starts.
 */
using UnityEngine;

public class Chapter2Stage5 : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		Instantiate(Resources.Load("Rocket2_5"),new Vector3(641.7221f,-73.95933f,-877.8113f),Quaternion.Euler(0,90,90));
	}
}
