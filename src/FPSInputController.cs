using UnityEngine;

/// <summary>
/// On the player: the zoom slider takes the main camera from its field of view at start (0) to zoomedFieldOfView (1).
/// </summary>
public class FPSInputController : MonoBehaviour
{
	public float zoomedFieldOfView = 20;

	Camera mainCamera;
	float startFieldOfView;

	void Start()
	{
		mainCamera = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<Camera>();
		startFieldOfView = mainCamera.fieldOfView;
	}

	public void IncreseSliderValue(float sliderValue)
	{
		mainCamera.fieldOfView = startFieldOfView + (zoomedFieldOfView - startFieldOfView) * sliderValue;
	}
}
