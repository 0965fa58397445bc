/*
 * Plays a car flip animation, then after the clip's length stops animating, drops the object to
 * local height zero and destroys it five seconds later.
 */
using UnityEngine;
using System.Collections;

public class DestroyGameObject : MonoBehaviour {

	public AnimationClip CarFlip;

	public void ComeFlyWithMe() {
		// The crossfade goes by state name, so the animation must have a state called CarFlip, and
		// the CarFlip clip's length sets how long the coroutine waits.
		gameObject.GetComponent<Animation>().CrossFade("CarFlip",0.01f);
		StartCoroutine(PositionResetter());
	}

	IEnumerator PositionResetter() {
		yield return new WaitForSeconds(CarFlip.length);
				
		gameObject.GetComponent<Animation>().enabled = false;
		transform.localPosition = new Vector3(transform.localPosition.x,0f,transform.localPosition.z);

		Destroy(gameObject,5f);
	}
}
