/*
 * Holds only references: the gem and coin objects and their labels.
 */
using UnityEngine;

public class CongratulationPanel : MonoBehaviour
{
	public GameObject jem;
	public GameObject coin;
	public GameObject jem_lbl;
	public GameObject coin_lbl;
}
