/*
 * After a random first delay of 0.1 to 1.2 seconds, shows the muzzle object for 0.21 s and hides
 * it for 1.29 s, repeating every 1.5 s.
 */
using UnityEngine;
using System.Collections;

public class PoliceMuzzleFlash : MonoBehaviour 
{
	public GameObject _polceMuzzle;
	
	void Start ()
	{
		Invoke("Policecalculation",Random.Range(0.1f,1.2f));
	}
	
	void Policecalculation()
	{
		StartCoroutine(PoliceMuzzle());
	}
	
	IEnumerator PoliceMuzzle()
	{
		_polceMuzzle.SetActive(true);
	
		yield return new WaitForSeconds(0.21f);
		_polceMuzzle.SetActive(false);

		yield return new WaitForSeconds(1.29f);
		StartCoroutine(PoliceMuzzle());
	}
	
}
