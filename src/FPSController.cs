using UnityEngine;

/// <summary>
/// On the player: turns the view object FPSmain with the mouse, the yaw (rotationXtemp) within minimumX to maximumX
/// and minus the pitch (rotationYtemp) within minimumY to maximumY.
/// </summary>
public class FPSController : MonoBehaviour
{
	public GameObject FPSmain;
	public float sensitivity = 1;

	[HideInInspector]
	public float rotationXtemp, rotationYtemp;
	[HideInInspector]
	public float minimumX, maximumX, minimumY, maximumY;
	[HideInInspector]
	public bool gameOver;

	void Update()
	{
		if(gameOver)
		{
			return;
		}
		rotationXtemp += Input.GetAxis("Mouse X") * sensitivity;
		rotationYtemp -= Input.GetAxis("Mouse Y") * sensitivity;

		// A yaw outside the range is taken a whole turn round where that lands inside it: 179 is -181 in -200 to -150.
		if(rotationXtemp > maximumX && rotationXtemp - 360 >= minimumX)
		{
			rotationXtemp -= 360;
		}
		else if(rotationXtemp < minimumX && rotationXtemp + 360 <= maximumX)
		{
			rotationXtemp += 360;
		}
		rotationXtemp = Mathf.Clamp(rotationXtemp, minimumX, maximumX);
		rotationYtemp = -Mathf.Clamp(-rotationYtemp, minimumY, maximumY);

		FPSmain.transform.localEulerAngles = new Vector3(rotationYtemp, rotationXtemp, 0);
	}
}
