/*
 * An empty component: attaching it adds no behaviour of its own.
 */
using UnityEngine;

public class PoliceFireOnEnemy : MonoBehaviour {
	
}
