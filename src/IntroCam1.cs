/*
 * Turns this object every frame so it faces the car1 target.
 */
using UnityEngine;

public class IntroCam1 : MonoBehaviour 
{
	public GameObject car1;

	void Start () 
	{	
	}

	void Update () 
	{
		transform.LookAt(car1.transform);
	}
}
