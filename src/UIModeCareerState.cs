/// <summary>
/// Only named here: the career screen, whose contents are not in this program.
/// </summary>
public class UIModeCareerState : UINormalState
{
	public static string StateName = "UIModeCareerState";

	public override string Key()
	{
		return UIModeCareerState.StateName;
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
