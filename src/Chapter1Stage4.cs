/*
 * On start, spawns the Rocket4 prefab at a fixed pose.
 */
using UnityEngine;

public class Chapter1Stage4 : MonoBehaviour {

	void Start () {
		Instantiate(Resources.Load("Rocket4"), new Vector3(792.3082f,-50.20577f,-414.7254f), Quaternion.Euler(0,0,90));
	}
}
