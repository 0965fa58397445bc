/*
 * Spawns the Rocket2_4 prefab from Resources at a fixed position and rotation when the object
 * starts.
 */
using UnityEngine;

public class Chapter2Stage4 : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		Instantiate(Resources.Load("Rocket2_4"),new Vector3(731.9636f,-67.81697f,-981.2475f),Quaternion.Euler(0,90,90));
	}
}
