/*
 * Loads the hurdle prefab for a chapter and level, for example Hurdles/Chapter_2_WayPoint_3, and
 * spawns it at this object's pose when GamePlayController asks.
 */
using UnityEngine;

public class HurldeGenerator : MonoBehaviour
{		
	GameObject _hurdleSet;

	int enemCounter;
	void Start ()
	{
		enemCounter = 0;
	}

	public void GenerateHurdelsAccordingToChapterAndMissions(int chapter, int stage)
	{
		GameObject _hurdlesToBeInstantiated = Resources.Load("Hurdles/Chapter_" + chapter+ "_WayPoint_" +stage) as GameObject;
		_hurdleSet = Instantiate(_hurdlesToBeInstantiated, transform.position, transform.rotation) as GameObject;
	}
}
