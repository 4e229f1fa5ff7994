/// <summary>
/// Only named here: the running game, whose contents are not in this program.
/// </summary>
public class UIGameRunning : UINormalState
{
	public static string StateName = "UIGameRunning";

	public override string Key()
	{
		return UIGameRunning.StateName;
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
