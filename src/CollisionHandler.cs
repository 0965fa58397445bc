/*
 * Holds a collision callback and a coroutine that waits three seconds before calling ResetValue on
 * a target.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CollisionHandler : MonoBehaviour {
	private void OnCollisionEnter(Collision collision) {
	}
	IEnumerator TargetMoveToNextPath(GameObject Target)
	{
		yield return new WaitForSeconds(3f);
		ResetValue(Target);
	}
	void ResetValue(GameObject Target)
	{
	}
}
