/*
 * Destroys every active object tagged UnUsedItem or Police_Die, then asks Unity to unload assets
 * that nothing references any more.
 */
using UnityEngine;

public class DestroyUsedItems : MonoBehaviour {
	
	public void UnusedItemsdestroyer() {
		GameObject[] unusedItems = GameObject.FindGameObjectsWithTag("UnUsedItem");
		foreach(GameObject unusedItem in unusedItems)
		{
			Destroy(unusedItem);		
		}
		GameObject[] dyingPolice = GameObject.FindGameObjectsWithTag ("Police_Die");
		foreach(GameObject police in dyingPolice)
		{
			Destroy(police);		
		}
		Resources.UnloadUnusedAssets();
	}
}
