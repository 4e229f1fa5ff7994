/// <summary>
/// Only named here: the upgrade screen, whose contents are not in this program.
/// </summary>
public class UICarUpgradeState : UINormalState
{
	public static string StateName = "UICarUpgradeState";

	public override string Key()
	{
		return UICarUpgradeState.StateName;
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
