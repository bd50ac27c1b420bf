// Stand-in for the store (Unity IAP's Purchaser). It answers unpaid: a purchase fails and nothing is credited.
// Only a test's own call to AcceptPayments may make purchases succeed; then it calls IAPpanel.FinishBuyIap(pack).
public class Purchaser
{
	public static Purchaser instance = new Purchaser();
	bool paymentsAccepted;

	public void AcceptPayments()
	{
		paymentsAccepted = true;
	}

	public void BuyDiamond_pack1() { Buy(0); }
	public void BuyDiamond_pack2() { Buy(1); }
	public void BuyDiamond_pack3() { Buy(2); }
	public void BuyDiamond_pack4() { Buy(3); }
	public void BuyDiamond_pack5() { Buy(4); }
	public void BuyDiamond_pack6() { Buy(5); }

	void Buy(int pack)
	{
		if (paymentsAccepted)
			IAPpanel.iapPanel.FinishBuyIap(pack);
	}
}
