using UnityEngine;

/// <summary>
/// On "RunTimePanelsShow" it opens the confirmation panel and fills it; on the panel it handles yes and no.
/// </summary>
public class ConfirmationController : MonoBehaviour
{
	public GameObject price_lbl;
	public GameObject currency_img;

	GameObject ConfirmationPanel;

	public void InitializeConfirmationPanel()
	{
		ConfirmationPanel = Instantiate (Resources.Load("UIPrefab/ConfirmationPanel")) as GameObject;
		ConfirmationPanel.transform.parent = GameObject.Find("UI Root").transform;
		ConfirmationPanel.transform.localScale = Vector3.one;
	}

	public void SetLabelText(string price)
	{
		ConfirmationPanel.GetComponent<ConfirmationController>().price_lbl.GetComponent<UILabel>().text = price;
	}

	public void SetImage(string iconName)
	{
		ConfirmationPanel.GetComponent<ConfirmationController>().currency_img.GetComponent<UISprite>().spriteName = iconName;
	}

	/// <summary>
	/// Pays the price that ArsenalTypeController left in PlayerPrefs, in the currency of the button pressed, and
	/// owns the gun on screen.
	/// </summary>
	public void Yes_Clicked()
	{
		if(PlayerPrefs.GetString("ComingFromWhichScreen") == "GunSelection")
		{
			if(PlayerPrefs.GetString("ButtonName") == "coin_button")
			{
				Singleton<StoreManager>.Instance.SpendCoins(PlayerPrefs.GetInt("updateValue"));
			}
			else
			{
				Singleton<StoreManager>.Instance.SpendJems(PlayerPrefs.GetInt("updateValue"));
			}
			Singleton<WeaponsController>.Instance.SaveGunBuy(PlayerPrefs.GetString("SaveCurrentGunOnScreen"));
			GameObject.Find("ArsenalTypeController").GetComponent<ArsenalTypeController>().BuyBtnshowOrHide(false);
		}
		Destroy(this.gameObject);
	}

	public void No_Clicked()
	{
		Destroy(this.gameObject);
	}
}
