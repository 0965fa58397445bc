/*
 * Starts the splineMove component on this object when it starts.
 */
using UnityEngine;
using SWS;
public class move : MonoBehaviour 
{
	splineMove myMove;
	void Start () 
	{
		myMove = gameObject.GetComponent<splineMove>();
		myMove.StartMove();
	}
	void Update () 
	{
	}
}
