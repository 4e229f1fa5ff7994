/*
 * Entering this state only asks UIStateManager to run the function named StartGame, passing -1 and
 * null; Exit does nothing, so leaving the state does not change its object's visibility.
 */
using UnityEngine;

public class UIDestroySelf : UINormalState
{
    public static string StateName = "UIDestroySelf";
    public UILabel textDestroy;

    public void OnButtonClick(string buttonName, int buttonId)
    {

    }

    public override string Key()
    {
        return UIDestroySelf.StateName;
    }


    override public void Enter(UIState preState, bool isBack, params object[] objects)
    {
        Singleton<UIStateManager>.Instance.RunFunction("StartGame", -1, null);
    }

    override public void Exit(UIState nextState, bool isBack, params object[] objects)
    {
    }
}
