using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Drives the menu screens among its children: enters the first one in Start, moves between them on
/// GoNext and hands them the Escape key and button events.
/// </summary>
public class UIStateManager : Singleton<UIStateManager>
{
	public string firstStateName;

	public Animation topBarAnimation;

	public UIState currentState;

	public string currStateName;

	private Dictionary<string, UIState> states = new Dictionary<string, UIState>();

	private void Start()
	{
		foreach (UIState state in base.GetComponentsInChildren<UIState>(true))
		{
			this.states[state.Key()] = state;
		}
		this.GoNext(this.firstStateName);
	}

	private void Update()
	{
		if (Input.GetKeyUp(KeyCode.Escape) && this.currentState != null && this.currentState.Enable)
		{
			this.currentState.HandleKeyUp(KeyCode.Escape);
		}
	}

	public void GoNext(string name, params object[] objects)
	{
		this.GoNext(name, false, objects);
	}

	public void GoNext(string name, bool isParallel, params object[] objects)
	{
		this.GoNext(this.states[name], isParallel, false, null, null, null, null, objects);
	}

	/// <summary>
	/// The current screen exits first; the next one is entered once that exit has finished.
	/// </summary>
	public void GoNext(UIState state, bool isParallel, bool isBack, Action onExitStart, Action onExitFinish, Action onEnterStart, Action onEnterFinish, params object[] objects)
	{
		UIState preState = this.currentState;
		Action enter = delegate
		{
			this.currentState = state;
			this.currStateName = state.Key();
			state.InternalEnter(preState, isBack, onEnterStart, onEnterFinish, objects);
		};
		if (preState == null || isParallel)
		{
			enter();
			return;
		}
		preState.InternalExit(state, isBack, onExitStart, delegate
		{
			if (onExitFinish != null)
			{
				onExitFinish();
			}
			enter();
		}, objects);
	}

	/// <summary>
	/// Calls the public method of that name that takes these objects on the other components of
	/// this game object.
	/// </summary>
	public void RunFunction(string name, params object[] objects)
	{
		foreach (Component component in base.GetComponents<Component>())
		{
			if (component != this)
			{
				UIStateManager.Call(component, name, objects);
			}
		}
	}

	public void DispatchEvent(string eventName, int id)
	{
		if (this.currentState != null && this.currentState.Enable)
		{
			UIStateManager.Call(this.currentState, eventName, new object[] { id });
		}
	}

	private static void Call(Component target, string name, object[] objects)
	{
		MethodInfo method = target.GetType().GetMethod(name, Array.ConvertAll(objects, o => o == null ? typeof(object) : o.GetType()));
		if (method != null)
		{
			method.Invoke(target, objects);
		}
	}

	public void ShowTopBarAnimation(bool show)
	{
		GameHelper.PlayUICenterInOutAnimation(this.topBarAnimation, show, false);
	}

	/// <summary>
	/// A screen has entered: the top bar, which a leaving screen hides, comes back.
	/// </summary>
	public void NotifyStateChange(UIState preState)
	{
		this.ShowTopBarAnimation(true);
	}
}
