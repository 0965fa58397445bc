using UnityEngine;

public class destroy_after : MonoBehaviour 
{
	public float destroy_after_time = 1.7f;
	// Use this for initialization
	void Start () 
	{
		// Removes this object destroy_after_time seconds after Start, 1.7 by default.
		Destroy (gameObject, destroy_after_time);
	}
}
