/// <summary>
/// Only named here: the view-car screen, whose contents are not in this program.
/// </summary>
public class UIViewCarState : UINormalState
{
	public static string StateName = "UIViewCarState";

	public static bool IsShowColorPaletteFirst;

	public override string Key()
	{
		return UIViewCarState.StateName;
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
