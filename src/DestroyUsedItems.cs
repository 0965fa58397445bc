using UnityEngine;

public class DestroyUsedItems : MonoBehaviour {
	
	/// <summary>
	/// Removes every object tagged UnUsedItem or Police_Die, then frees assets no longer
	/// referenced.
	/// </summary>
	public void UnusedItemsdestroyer() {
		GameObject[] ES = GameObject.FindGameObjectsWithTag("UnUsedItem");
		foreach(GameObject E in ES)
		{
			Destroy(E);		
		}
		GameObject[] _es = GameObject.FindGameObjectsWithTag ("Police_Die");
		foreach(GameObject _e in _es)
		{
			Destroy(_e);		
		}
		// Runs after the Destroy calls are queued, so those objects' assets may still be held this
		// frame.
		Resources.UnloadUnusedAssets();
	}
}
