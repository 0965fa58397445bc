/*
 * Panel for buying gem packs, working like the coin panel: Start looks up the purchase component
 * through the InApp tag, the pack buttons forward to it and the back button destroys this object.
 */
using UnityEngine;

public class NotEnoughJems : MonoBehaviour {
	
	OpenIABTest openIAB;
	
	void Start () 
	{
		GameObject InAppObject = GameObject.FindGameObjectWithTag("InApp");
		if(InAppObject != null)
		{
			openIAB = InAppObject.GetComponent<OpenIABTest>();
		}
	}
	
	public void InitializeJemsPanel()
	{
		// Each call adds another panel copy under UI Root and resets its scale to one after
		// reparenting.
		GameObject NotEnoughCoinsPanel = Instantiate (Resources.Load("UIPrefab/NotEnoughJemsPanel")) as GameObject;
		NotEnoughCoinsPanel.transform.parent = GameObject.Find("UI Root").transform;
		NotEnoughCoinsPanel.transform.localScale = Vector3.one;
	}
	
	public void BackBtn_Clicked()
	{
		Destroy(this.gameObject);
	}
	
	public void Jems_Pack1_Clicked()
	{
		// openIAB stays null when no InApp object existed at Start, and then every pack button
		// here throws.
		openIAB.purchaseJemsPack1();
		Debug.Log("click ok");
	}
	
	public void Jems_Pack2_Clicked()
	{
		openIAB.purchaseJemsPack2();
		Debug.Log("click ok");
	}
	
	public void Jems_Pack3_Clicked()
	{
		openIAB.purchaseJemsPack3();
		Debug.Log("click ok");
	}

}
