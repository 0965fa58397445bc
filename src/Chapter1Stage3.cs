/*
 * On start, spawns the Rocket3 prefab at a fixed pose.
 */
using UnityEngine;

public class Chapter1Stage3 : MonoBehaviour {

	void Start () {
		Instantiate(Resources.Load("Rocket3"), new Vector3(796.5792f,-60.15946f,-314.1004f), Quaternion.Euler(0,0,90));
	}
	
}
