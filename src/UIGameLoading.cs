/*
 * A UI state that shows its game object and registers OnButtonClick with UIEventManager on Enter,
 * then hides it and unregisters on Exit.
 */
using UnityEngine;

public class UIGameLoading : UINormalState
{
    public static string StateName = "UIGameLoading";

    public void OnButtonClick(string buttonName, int buttonId)
    {
        // The button name and id are ignored, so any click received while registered moves to
        // UIGameRunning.
        GoNextState(UIGameRunning.StateName);
    }

    public override string Key()
    {
        return UIGameLoading.StateName;
    }


    override public void Enter(UIState preState, bool isBack, params object[] objects)
    {
        NGUITools.SetActive(gameObject, true);
        Singleton<UIEventManager>.Instance.RegisterListener(OnButtonClick);
    }

    override public void Exit(UIState nextState, bool isBack, params object[] objects)
    {
        NGUITools.SetActive(gameObject, false);
        Singleton<UIEventManager>.Instance.UnRegisterListener(OnButtonClick);
    }
}
