/*
 * Base for UI screens run by UIStateManager: each names itself through Key, does its work in Enter
 * and Exit, and leaves it to a subclass to decide in InternalEnter and InternalExit how those are
 * timed. PreState records where the screen came from, so BackState and Escape can return there,
 * and every navigation call goes through the UIStateManager singleton.
 */
using System;
using UnityEngine;

public abstract class UIState : MonoBehaviour
{
	/// <summary>
	/// Seconds of real time that UICoroutineState waits between PreExit and Exit.
	/// </summary>
	protected float animTime = 0.2f;

	/// <summary>
	/// Both subclasses clear this while a transition runs and set it again when the transition
	/// ends.
	/// </summary>
	protected bool isEnable = true;

	private UIState preState;

	private UIState nextState;

	public virtual UIState PreState
	{
		get
		{
			return this.preState;
		}
		set
		{
			this.preState = value;
		}
	}

	public virtual UIState NextState
	{
		get
		{
			return this.nextState;
		}
		set
		{
			this.nextState = value;
		}
	}

	public virtual bool Enable
	{
		get
		{
			return this.isEnable;
		}
		set
		{
			this.isEnable = value;
		}
	}

	public abstract string Key();

	public abstract void Enter(UIState preState, bool isBack, params object[] objects);

	public abstract void Exit(UIState nextState, bool isBack, params object[] objects);

	public virtual void PreExit(UIState nextState, bool isBack, params object[] objects)
	{
	}

	public virtual void PreEnter(UIState state, bool isBack, params object[] objects)
	{
	}

	public abstract void InternalEnter(UIState state, bool isBack, Action onStart, Action onFinsih, params object[] objects);

	public abstract void InternalExit(UIState state, bool isBack, Action onStart, Action onFinsih, params object[] objects);

	public virtual void GoNextState(string name)
	{
		Singleton<UIStateManager>.Instance.GoNext(name, null);
	}

	public virtual void GoNextState(string name, params object[] objects)
	{
		Singleton<UIStateManager>.Instance.GoNext(name, objects);
	}

	public virtual void GoNextState(string name, bool isParallel, params object[] objects)
	{
		Singleton<UIStateManager>.Instance.GoNext(name, isParallel, objects);
	}

	public virtual void BackState(params object[] objects)
	{
		// With no previous state this calls HandleKeyUp, whose base version then does nothing, so
		// the two methods never recurse, and a subclass override decides what Escape does on a
		// root screen.
		if (this.PreState == null)
		{
			this.HandleKeyUp(KeyCode.Escape);
		}
		else
		{
			Singleton<UIStateManager>.Instance.GoNext(this.PreState, false, true, null, null, null, null, objects);
		}
	}

	public virtual void HandleKeyUp(KeyCode keyCode)
	{
		if (keyCode == KeyCode.Escape && this.PreState != null)
		{
			this.BackState(null);
		}
	}

	public virtual UIState getCurrentState()
	{
		return Singleton<UIStateManager>.Instance.currentState;
	}

	public string getCurrentStateName()
	{
		return Singleton<UIStateManager>.Instance.currStateName;
	}
}
