// Stand-in for the OpenIAB billing service: every purchase answers unpaid; only a test's own call to AnswerPaid makes it pay.
using System;

public static class OpenIAB
{
	static bool paid;

	/// For tests only; the game and the host never call it.
	public static void AnswerPaid(bool answerPaid)
	{
		paid = answerPaid;
	}

	public static void purchaseProduct(string sku)
	{
		if (paid)
		{
			OpenIABEventManager.purchaseSucceededEvent(sku);
		}
		else
		{
			OpenIABEventManager.purchaseFailedEvent("unpaid: " + sku);
		}
	}
}

public static class OpenIABEventManager
{
	public static Action<string> purchaseSucceededEvent;
	public static Action<string> purchaseFailedEvent;
	public static Action<int> uiCallBack;
}
