/*
 * A UI state that, on Enter, finds and caches the Animation on its Container child, shows its game
 * object, registers OnButtonClick with UIEventManager and plays the container animation with true.
 * PreExit calls the top bar animation with false and plays the container animation with false;
 * Exit hides the object and unregisters the handler.
 */
using UnityEngine;


public class UIDemoState : UICoroutineState
{
    public static string StateName = "UIDemoState";

    private Animation containerAnimation;

    public void OnButtonClick(string buttonName, int buttonId)
    {
        // Only logs; no state change follows a click.
        Debug.Log("onbuttonclick:" + buttonName + " id:" + buttonId);
    }

    public override string Key()
    {
        return UIDemoState.StateName;
    }


    override public void Enter(UIState preState, bool isBack, params object[] objects)
    {
        // Cached on the first Enter, so later entries skip the lookup; a child named Container
        // with an Animation component must exist.
        if (containerAnimation == null)
        {
            containerAnimation = transform.Find("Container").GetComponent<Animation>();
        }
        NGUITools.SetActive(gameObject, true);
        Singleton<UIEventManager>.Instance.RegisterListener(OnButtonClick);
        GameHelper.PlayUICenterInOutAnimation(containerAnimation, true, isBack);
    }

    override public void PreExit(UIState nextState, bool isBack, params object[] objects)
    {
        Singleton<UIStateManager>.Instance.ShowTopBarAnimation(false);
        GameHelper.PlayUICenterInOutAnimation(containerAnimation, false, isBack);
    }

    override public void Exit(UIState nextState, bool isBack, params object[] objects)
    {
        NGUITools.SetActive(gameObject, false);
        Singleton<UIEventManager>.Instance.UnRegisterListener(OnButtonClick);
    }
}
