using UnityEngine;

public class Dont_Destroy : MonoBehaviour 
{
	private static bool objCreated = false;

	private void Awake()
	{
		// The static flag outlives scene loads, so every later copy destroys itself and only the
		// first object persists.
		if (!objCreated) {
			DontDestroyOnLoad (gameObject);
			objCreated = true;
		} else {
			Destroy (gameObject);
		}
	}
	// Use this for initialization
	private void Start () 
	{
	
	}
	
	// Update is called once per frame
	private void Update () 
	{
	}
}
