/*
 * Tests the gun selection screen. Each test drives it with Play.Do steps that load a scene, call a
 * method on a named object or wait, and then checks labels, sliders, saved prefs and the
 * StoreManager and WeaponsController balances. Every test clears PlayerPrefs first. The asserts
 * show that rifle buttons A to D select Gun0 to Gun3. Tests that call OpenIAB.AnswerPaid(true)
 * reset it in a finally, so a failing step cannot leave later tests paid.
 */
using UnityEngine;
using Xunit;

public class GunShopTests
{
	static string Text(string name)
	{
		// Throws NullReferenceException if no live, active object has this name or it has no
		// UILabel, since Find and GetComponent then give null.
		return GameObject.Find(name).GetComponent<UILabel>().text;
	}

	[Fact]
	public void RifleShowsItsPreviewStatsAndPricesWhileNotBought()
	{
		PlayerPrefs.DeleteAll();
		Play.Do("load GunSelection", "click ArsenalTypeController RifleCBtnClicked");
		// Instantiate names each copy with a "(Clone)" suffix, so the preview is found as
		// Gun2(Clone).
		Assert.Equal("GunParent", GameObject.Find("Gun2(Clone)").transform.parent.name);
		Assert.Equal("Gun2", PlayerPrefs.GetString("SelectedGun"));
		Assert.Equal(0.4f, GameObject.Find("ZoomBar").GetComponent<UISlider>().value);
		Assert.Equal("1800", Text("ClipSizeCostLbl"));
		Assert.Equal("15000", Text("CoinPriceLbl"));
		Assert.Equal("30", Text("JemPriceLbl"));

		Play.Do("click ArsenalTypeController RifleDBtnClicked");
		// Find skips destroyed and inactive objects, so Null means the Gun2 preview was removed or
		// hidden when RifleD was picked.
		Assert.Null(GameObject.Find("Gun2(Clone)"));
		Assert.NotNull(GameObject.Find("Gun3(Clone)"));
	}

	[Fact]
	public void StatsReadTheUpgradeSavedForThatGun()
	{
		PlayerPrefs.DeleteAll();
		PlayerPrefs.SetInt("Gun1RangeIndex", 2);
		Play.Do("load GunSelection", "click ArsenalTypeController RifleBBtnClicked");
		// The third argument is the precision in decimal places. A saved Gun1RangeIndex of 2 gives
		// RifleB a range bar of 0.55.
		Assert.Equal(0.55f, GameObject.Find("RangeBar").GetComponent<UISlider>().value, 4);
		Assert.Equal("2100", Text("RangeCostLbl"));
		Assert.Equal(0.3f, GameObject.Find("ZoomBar").GetComponent<UISlider>().value, 4);
	}

	[Fact]
	public void BuyWithCoins_Confirmed_SpendsAndOwnsTheGun()
	{
		PlayerPrefs.DeleteAll();
		Singleton<StoreManager>.Instance.AddCoins(12000);
		Play.Do("load GunSelection", "click ArsenalTypeController RifleBBtnClicked", "click ArsenalTypeController CoinBuyBtnClicked");
		Assert.Equal("10000", Text("PriceLbl"));
		Assert.Equal("coin_icon", GameObject.Find("CurrencyImg").GetComponent<UISprite>().spriteName);

		Play.Do("click \"ConfirmationPanel(Clone)\" Yes_Clicked");
		// 12000 coins minus the 10000 price shown leaves 2000.
		Assert.Equal(2000, Singleton<StoreManager>.Instance.GetCoinsCount());
		Assert.True(Singleton<WeaponsController>.Instance.IsGunBuyAlready("Gun1"));
		Assert.Null(GameObject.Find("BuyBtn"));
		Assert.Null(GameObject.Find("ConfirmationPanel(Clone)"));

		// Choosing the bought rifle again must still hide BuyBtn, so ownership has to be read back
		// rather than only set during the purchase.
		Play.Do("click ArsenalTypeController RifleBBtnClicked");
		Assert.Null(GameObject.Find("BuyBtn"));
	}

	[Fact]
	public void BuyWithCoins_NoOrTooFewCoins_BuysNothing()
	{
		PlayerPrefs.DeleteAll();
		Singleton<StoreManager>.Instance.AddCoins(12000);
		Play.Do("load GunSelection", "click ArsenalTypeController RifleBBtnClicked", "click ArsenalTypeController CoinBuyBtnClicked",
			"click \"ConfirmationPanel(Clone)\" No_Clicked");
		Assert.Null(GameObject.Find("ConfirmationPanel(Clone)"));
		Assert.Equal(12000, Singleton<StoreManager>.Instance.GetCoinsCount());

		// With 12000 coins, RifleD's coin buy opens NotEnoughCoinsPanel instead of the
		// confirmation, so its price is above that and nothing is spent.
		Play.Do("click ArsenalTypeController RifleDBtnClicked", "click ArsenalTypeController CoinBuyBtnClicked");
		Assert.Null(GameObject.Find("ConfirmationPanel(Clone)"));
		Assert.NotNull(GameObject.Find("NotEnoughCoinsPanel(Clone)"));
		Assert.False(Singleton<WeaponsController>.Instance.IsGunBuyAlready("Gun3"));
		Assert.Equal(12000, Singleton<StoreManager>.Instance.GetCoinsCount());
	}

	[Fact]
	public void BuyWithGems_TooFew_OpensTheGemPanel_Enough_SpendsGems()
	{
		PlayerPrefs.DeleteAll();
		Play.Do("load GunSelection", "click ArsenalTypeController RifleABtnClicked", "click ArsenalTypeController JemBuyBtnClicked");
		Assert.Null(GameObject.Find("ConfirmationPanel(Clone)"));
		Assert.Equal("UI Root", GameObject.Find("NotEnoughJemsPanel(Clone)").transform.parent.name);

		Play.Do("click \"NotEnoughJemsPanel(Clone)\" BackBtn_Clicked");
		Assert.Null(GameObject.Find("NotEnoughJemsPanel(Clone)"));
		Singleton<StoreManager>.Instance.AddJems(25);
		Play.Do("click ArsenalTypeController JemBuyBtnClicked", "click \"ConfirmationPanel(Clone)\" Yes_Clicked");
		// 25 gems minus RifleA's gem price leaves 15, so that price is 10.
		Assert.Equal(15, Singleton<StoreManager>.Instance.GetJemsCount());
		Assert.True(Singleton<WeaponsController>.Instance.IsGunBuyAlready("Gun0"));
	}

	[Fact]
	public void CoinAndGemPacks_CreditOnlyWhatBillingPaysFor()
	{
		PlayerPrefs.DeleteAll();
		Play.Do("load GunSelection", "click ArsenalTypeController RifleDBtnClicked", "click ArsenalTypeController CoinBuyBtnClicked",
			"click \"NotEnoughCoinsPanel(Clone)\" Coins_Pack2_Clicked");
		// Before AnswerPaid(true), the pack click credits nothing.
		Assert.Equal(0, Singleton<StoreManager>.Instance.GetCoinsCount());

		OpenIAB.AnswerPaid(true);
		try
		{
			Play.Do("click \"NotEnoughCoinsPanel(Clone)\" Coins_Pack2_Clicked", "click ArsenalTypeController JemBuyBtnClicked",
				"click \"NotEnoughJemsPanel(Clone)\" Jems_Pack3_Clicked");
		}
		finally
		{
			OpenIAB.AnswerPaid(false);
		}
		// Starting from zero, the paid Coins_Pack2 gives 15000 coins and the paid Jems_Pack3 gives
		// 80 gems.
		Assert.Equal(15000, Singleton<StoreManager>.Instance.GetCoinsCount());
		Assert.Equal(80, Singleton<StoreManager>.Instance.GetJemsCount());
	}
}
