/*
 * On start, spawns the Rocket5 prefab at a fixed pose.
 */
using UnityEngine;

public class Chapter1Stage5 : MonoBehaviour 
{
	
	void Start () 
	{
		Instantiate(Resources.Load("Rocket5"), new Vector3(742.3214f,-61.67097f,-611.0784f), Quaternion.Euler(0,-15.67746f,90));
	}
}
