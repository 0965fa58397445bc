/*
 * On start, spawns the Rocket1_6 prefab at a fixed pose.
 */
using UnityEngine;

public class Chapter1Stage6 : MonoBehaviour 
{
	
	void Start () 
	{
		Instantiate(Resources.Load("Rocket1_6"), new Vector3(678.9299f,-67.32986f,-902.342f), Quaternion.Euler(0,0,90));
	}
}
