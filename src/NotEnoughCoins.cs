/*
 * Panel for buying coin packs. Start finds the purchase component on the object tagged InApp, and
 * each pack button forwards to it. The back button destroys this panel's own object.
 */
using UnityEngine;

public class NotEnoughCoins : MonoBehaviour {

	OpenIABTest openIAB;
	
	void Start () 
	{
		GameObject InAppObject = GameObject.FindGameObjectWithTag("InApp");
		if(InAppObject != null)
		{
			openIAB = InAppObject.GetComponent<OpenIABTest>();
		}
	}
	
	public void InitializeCoinsPanel()
	{
		// Each call creates a new panel under the object named UI Root at scale one; the copy runs
		// its own Start to find the purchase component.
		GameObject NotEnoughCoinsPanel = Instantiate (Resources.Load("UIPrefab/NotEnoughCoinsPanel")) as GameObject;
		NotEnoughCoinsPanel.transform.parent = GameObject.Find("UI Root").transform;
		NotEnoughCoinsPanel.transform.localScale = Vector3.one;
	}
	
	public void BackBtn_Clicked()
	{
		Destroy(this.gameObject);
	}
	
	
	public void Coins_Pack1_Clicked()
	{
		// If no InApp object existed at Start, openIAB is null and each pack button throws
		// NullReferenceException.
		openIAB.purchaseCoinsPack1();
		Debug.Log("click ok");
	}
	
	public void Coins_Pack2_Clicked()
	{
		openIAB.purchaseCoinsPack2();
		Debug.Log("click ok");
	}
	
	public void Coins_Pack3_Clicked()
	{
		openIAB.purchaseCoinsPack3();
		Debug.Log("click ok");
	}
}
