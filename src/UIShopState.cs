/// <summary>
/// Only named here: the shop, whose contents are not in this program.
/// </summary>
public class UIShopState : UINormalState
{
	public static string StateName = "UIShopState";

	/// <summary>
	/// The currency the shop opens on: 1 coins, 2 gold.
	/// </summary>
	public static int SHOP_TYPE;

	public override string Key()
	{
		return UIShopState.StateName;
	}

	public override void Enter(UIState preState, bool isBack, params object[] objects)
	{
		NGUITools.SetActive(base.gameObject, true);
	}

	public override void Exit(UIState nextState, bool isBack, params object[] objects)
	{
		NGUITools.SetActive(base.gameObject, false);
	}
}
