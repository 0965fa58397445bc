using UnityEngine;

/// <summary>
/// On the gun object tagged "Gun": a paused gun does not fire.
/// </summary>
public class Gun : MonoBehaviour
{
	[HideInInspector]
	public bool isPaused;
}
