/*
 * On start, spawns the Rocket2_2 prefab at a fixed pose.
 */
using UnityEngine;

public class Chapter2Stage2 : MonoBehaviour {

	void Start () {
		Instantiate(Resources.Load("Rocket2_2"), new Vector3(657.2008f,-50.97699f,-429.0894f), Quaternion.Euler(0,-15.67749f,90));
	}
}
