/*
 * Performs a state's enter or exit in one synchronous call, bracketing it with onStart and
 * onFinsih and keeping Enable false only while Enter or Exit runs.
 */
using System;

public abstract class UINormalState : UIState
{
	public override void InternalEnter(UIState preState, bool isBack, Action onStart, Action onFinsih, params object[] objects)
	{
		if (onStart != null)
		{
			onStart();
		}
		base.Enable = false;
		if (preState != null && preState.PreState != this)
		{
			base.PreState = preState;
		}
		this.Enter(preState, isBack, objects);
		Singleton<UIStateManager>.Instance.NotifyStateChange(preState);
		base.Enable = true;
		if (onFinsih != null)
		{
			onFinsih();
		}
	}

	public override void InternalExit(UIState nextState, bool isBack, Action onStart, Action onFinsih, params object[] objects)
	{
		if (onStart != null)
		{
			onStart();
		}
		base.Enable = false;
		// Unlike UICoroutineState, this does not call PreExit and does not wait for animTime
		// before running Exit.
		this.Exit(nextState, isBack, objects);
		base.Enable = true;
		if (onFinsih != null)
		{
			onFinsih();
		}
	}
}
