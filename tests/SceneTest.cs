using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Builds the menu scene with the start's own wiring; afterwards destroys every object made and
/// clears the preferences.
/// </summary>
public abstract class SceneTest : IDisposable
{
	private readonly List<GameObject> made = new List<GameObject>();

	protected GameObject root;

	protected SceneTest()
	{
		PlayerPrefs.DeleteAll();
		UICarShopState.carIndexShow = 0;
		GamePreferences.TutorialStep = 0;
	}

	protected void Open(string firstStateName)
	{
		this.root = this.Make(MenuScene.Build(firstStateName));
		PlayerLoop.Run(30);
	}

	protected GameObject Make(GameObject go)
	{
		this.made.Add(go);
		return go;
	}

	protected static UIStateManager Manager
	{
		get
		{
			return Singleton<UIStateManager>.Instance;
		}
	}

	protected T Screen<T>() where T : Component
	{
		return this.root.GetComponentsInChildren<T>(true)[0];
	}

	protected string Label(string name)
	{
		return Array.Find(Manager.currentState.GetComponentsInChildren<UILabel>(true), label => label.name == name).text;
	}

	protected static void Press(string button)
	{
		Singleton<UIEventManager>.Instance.HandleEvent(button, 0);
		PlayerLoop.Run(30);
	}

	protected static void Escape()
	{
		PlayerLoop.PressKey(KeyCode.Escape);
		PlayerLoop.Run(30);
	}

	/// <summary>
	/// What the action writes to the console, where Debug.Log and the analytics stand-in write.
	/// </summary>
	protected static string Output(Action action)
	{
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		try
		{
			action();
		}
		finally
		{
			Console.SetOut(console);
		}
		return output.ToString();
	}

	public void Dispose()
	{
		foreach (GameObject go in this.made)
		{
			UnityEngine.Object.Destroy(go);
		}
		PlayerPrefs.DeleteAll();
	}
}
