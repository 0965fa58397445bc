/*
 * Subscribes to the billing events only while enabled, so a disabled store credits nothing. Each
 * public purchase method requests one fixed product ID. The success handler maps that ID back to a
 * coin or gem amount from the fields, or passes 0 to the remove-ads callback.
 */
using UnityEngine;

/// <summary>
/// The game's store on the "InApp" object: asks the billing service for each product and credits it once paid.
/// </summary>
public class OpenIABTest : MonoBehaviour
{
	/// <summary>
	/// MainMenu sets these to 5000, 15000 and 40000 coins and to 10, 30 and 80 gems.
	/// </summary>
	public int coinsPack1, coinsPack2, coinsPack3;
	public int jemsPack1, jemsPack2, jemsPack3;

	void OnEnable()
	{
		OpenIABEventManager.purchaseSucceededEvent += purchaseSucceeded;
		OpenIABEventManager.purchaseFailedEvent += purchaseFailed;
	}

	void OnDisable()
	{
		OpenIABEventManager.purchaseSucceededEvent -= purchaseSucceeded;
		OpenIABEventManager.purchaseFailedEvent -= purchaseFailed;
	}

	public void purchaseRemoveAdds()
	{
		OpenIAB.purchaseProduct("remove_ads");
	}

	public void purchaseCoinsPack1()
	{
		OpenIAB.purchaseProduct("coins_pack_1");
	}

	public void purchaseCoinsPack2()
	{
		OpenIAB.purchaseProduct("coins_pack_2");
	}

	public void purchaseCoinsPack3()
	{
		OpenIAB.purchaseProduct("coins_pack_3");
	}

	public void purchaseJemsPack1()
	{
		OpenIAB.purchaseProduct("jems_pack_1");
	}

	public void purchaseJemsPack2()
	{
		OpenIAB.purchaseProduct("jems_pack_2");
	}

	public void purchaseJemsPack3()
	{
		OpenIAB.purchaseProduct("jems_pack_3");
	}

	void purchaseSucceeded(string sku)
	{
		// An ID not listed falls through and credits nothing.
		switch(sku)
		{
			case "remove_ads":
				OpenIABEventManager.uiCallBack(0);
				break;
			case "coins_pack_1":
				Singleton<StoreManager>.Instance.AddCoins(coinsPack1);
				break;
			case "coins_pack_2":
				Singleton<StoreManager>.Instance.AddCoins(coinsPack2);
				break;
			case "coins_pack_3":
				Singleton<StoreManager>.Instance.AddCoins(coinsPack3);
				break;
			case "jems_pack_1":
				Singleton<StoreManager>.Instance.AddJems(jemsPack1);
				break;
			case "jems_pack_2":
				Singleton<StoreManager>.Instance.AddJems(jemsPack2);
				break;
			case "jems_pack_3":
				Singleton<StoreManager>.Instance.AddJems(jemsPack3);
				break;
		}
	}

	void purchaseFailed(string error)
	{
		// A failure is only logged, and no balance changes.
		Debug.Log("purchase failed: " + error);
	}
}
