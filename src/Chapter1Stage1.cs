/*
 * Spawns the Rocket prefab on start at a fixed pose, then sets that same pose again as its local
 * position and rotation.
 */
using UnityEngine;

public class Chapter1Stage1 : MonoBehaviour 
{
	void Start () 
	{
		GameObject go = Instantiate(Resources.Load("Rocket"), new Vector3(55.06894f,-71.91216f,-143.2238f), Quaternion.Euler(0,0.07516479f,90)) as GameObject;
		go.transform.localPosition =new Vector3(55.06894f,-71.91216f,-143.2238f);
		go.transform.localRotation = Quaternion.Euler(0,0.07516479f,90);
	}
}
