/*
 * Runs a state's enter and exit as coroutines hosted on the UIEventManager singleton. Enter
 * happens at once, and then Enable and onFinsih wait one frame. Exit calls PreExit, waits animTime
 * seconds of real time, then calls Exit.
 */
using System;
using System.Collections;
using UnityEngine;

public abstract class UICoroutineState : UIState
{
	public override void InternalEnter(UIState preState, bool isBack, Action onStart, Action onFinsih, params object[] objects)
	{
		Singleton<UIEventManager>.Instance.StartCoroutine(this.EnterCoroutine(preState, isBack, onStart, onFinsih, objects));
	}

	private IEnumerator EnterCoroutine(UIState preState, bool isBack, Action onStart, Action onFinsih, params object[] objects)
	{
		if (onStart != null)
		{
			onStart();
		}
		base.Enable = false;
		// The link is skipped when the previous state already points back here, so two states
		// never name each other: entering Menu from a Shop whose PreState is Menu leaves Menu's
		// own PreState untouched instead of setting it to Shop.
		if (preState != null && preState.PreState != this)
		{
			base.PreState = preState;
		}
		this.Enter(preState, isBack, objects);
		Singleton<UIStateManager>.Instance.NotifyStateChange(preState);
		yield return null;
		base.Enable = true;
		if (onFinsih != null)
		{
			onFinsih();
		}
		yield break;
	}

	public override void InternalExit(UIState nextState, bool isBack, Action onStart, Action onFinsih, params object[] objects)
	{
		Singleton<UIEventManager>.Instance.StartCoroutine(this.ExitCoroutine(nextState, isBack, onStart, onFinsih, objects));
	}

	private IEnumerator ExitCoroutine(UIState nextState, bool isBack, Action onStart, Action onFinsih, params object[] objects)
	{
		if (onStart != null)
		{
			onStart();
		}
		base.Enable = false;
		this.PreExit(nextState, isBack, objects);
		float start = Time.realtimeSinceStartup;
		// realtimeSinceStartup ignores timeScale, so the wait still ends while the game is paused.
		while (Time.realtimeSinceStartup < start + this.animTime)
		{
			yield return null;
		}
		this.Exit(nextState, isBack, objects);
		base.Enable = true;
		if (onFinsih != null)
		{
			onFinsih();
		}
		yield break;
	}
}
