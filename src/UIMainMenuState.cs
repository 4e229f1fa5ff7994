/// <summary>
/// Only named here: the main menu, whose contents are not in this program.
/// </summary>
public class UIMainMenuState : UINormalState
{
	public static string StateName = "UIMainMenuState";

	public override string Key()
	{
		return UIMainMenuState.StateName;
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
