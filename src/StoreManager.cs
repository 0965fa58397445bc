/*
 * Each call reads and writes PlayerPrefs directly under Coins and Jems. Spending adds the negated
 * amount without checking the balance.
 */
using UnityEngine;

/// <summary>
/// The player's coins and gems, saved in PlayerPrefs; both start at 0.
/// </summary>
public class StoreManager : Singleton<StoreManager>
{
	public void AddCoins(int coins)
	{
		PlayerPrefs.SetInt("Coins", GetCoinsCount() + coins);
	}

	public void SpendCoins(int coins)
	{
		AddCoins(-coins);
	}

	public int GetCoinsCount()
	{
		return PlayerPrefs.GetInt("Coins", 0);
	}

	public bool canBuyCoinsItem(int price)
	{
		// 4999 coins fail a price of 5000; 5000 coins pass.
		return GetCoinsCount() >= price;
	}

	public void AddJems(int jems)
	{
		PlayerPrefs.SetInt("Jems", GetJemsCount() + jems);
	}

	public void SpendJems(int jems)
	{
		AddJems(-jems);
	}

	public int GetJemsCount()
	{
		return PlayerPrefs.GetInt("Jems", 0);
	}

	public bool canBuyJemsItem(int price)
	{
		return GetJemsCount() >= price;
	}
}
