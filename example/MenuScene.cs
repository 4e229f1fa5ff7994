// The start: does the part of the Unity host. It builds the menu scene as Unity would load it, runs
// the player loop and takes one line of standard input at a time: "Escape" presses the Escape key,
// any other word the button of that name. After each line it plays half a second and prints the
// current screen with its active labels.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

public static class MenuScene
{
	private const int TUTORIAL_STEPS = 3;

	/// <summary>
	/// Widgets that sit inside another of the screen's objects, which hides them with it.
	/// </summary>
	private static readonly Dictionary<string, string> Inside = new Dictionary<string, string>
	{
		{ "buttonEquipText", "buttonEquip" },
		{ "carPrice", "priceContainer" },
		{ "carPriceA", "priceContainer" },
		{ "carPriceB", "priceContainer" },
		{ "carPriceType", "priceContainer" }
	};

	public static void Main(string[] args)
	{
		MenuScene.Build(args.Length > 0 ? args[0] : UICarShopState.StateName);
		MenuScene.Play();
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			line = line.Trim();
			if (line == "Escape")
			{
				PlayerLoop.PressKey(KeyCode.Escape);
			}
			else if (line != "")
			{
				Singleton<UIEventManager>.Instance.HandleEvent(line, 0);
			}
			MenuScene.Play();
		}
	}

	private static void Play()
	{
		PlayerLoop.Run(30);
		UIState state = Singleton<UIStateManager>.Instance.currentState;
		Console.WriteLine("[" + state.Key() + "]");
		foreach (UILabel label in state.GetComponentsInChildren<UILabel>(false))
		{
			Console.WriteLine("  " + label.name + ": " + label.text);
		}
	}

	/// <summary>
	/// The scene: a root with the managers, the top bar, the cars and the tutorial hints, and an
	/// inactive child for each screen, whose widget fields are wired to children named after them.
	/// </summary>
	public static GameObject Build(string firstStateName)
	{
		GameObject root = new GameObject("SceneMainMenu");
		root.AddComponent<UIEventManager>();
		UIStateManager manager = root.AddComponent<UIStateManager>();
		manager.firstStateName = firstStateName;
		manager.topBarAnimation = MenuScene.Child(root, "TopBar").AddComponent<Animation>();
		SoundManager sound = root.AddComponent<SoundManager>();
		sound.audioSources = new AudioSource[SoundManager.SOUND_EngineS + 1];
		for (int i = 0; i < sound.audioSources.Length; i++)
		{
			sound.audioSources[i] = root.AddComponent<AudioSource>();
		}
		sound.engineSound = root.AddComponent<AudioSource>();
		sound.skidSound = root.AddComponent<AudioSource>();
		SceneMainMenu scene = root.AddComponent<SceneMainMenu>();
		scene.cars = new GameObject[Var.MAX_CAR_COUNT];
		for (int i = 0; i < scene.cars.Length; i++)
		{
			scene.cars[i] = MenuScene.Child(root, "Car" + i);
		}
		scene.tutorialHints = new GameObject[MenuScene.TUTORIAL_STEPS];
		for (int i = 0; i < scene.tutorialHints.Length; i++)
		{
			scene.tutorialHints[i] = MenuScene.Child(root, "TutorialHint" + i);
			scene.tutorialHints[i].SetActive(false);
		}
		foreach (Type type in typeof(UIState).Assembly.GetTypes())
		{
			if (type.IsSubclassOf(typeof(UIState)) && !type.IsAbstract)
			{
				GameObject screen = MenuScene.Child(root, type.Name);
				screen.SetActive(false);
				MenuScene.Child(screen, "Container").AddComponent<Animation>();
				MenuScene.Wire(screen.AddComponent(type));
			}
		}
		return root;
	}

	private static void Wire(Component state)
	{
		foreach (FieldInfo field in state.GetType().GetFields())
		{
			bool isGameObject = field.FieldType == typeof(GameObject);
			if (field.GetValue(state) == null && (isGameObject || field.FieldType == typeof(UILabel) || field.FieldType == typeof(UISprite)))
			{
				GameObject child = MenuScene.Child(state.gameObject, field.Name);
				Component widget = child.AddComponent(isGameObject ? typeof(UISprite) : field.FieldType);
				field.SetValue(state, isGameObject ? (object)child : widget);
			}
		}
		foreach (KeyValuePair<string, string> inside in MenuScene.Inside)
		{
			Transform widget = state.transform.Find(inside.Key);
			if (widget != null)
			{
				widget.parent = state.transform.Find(inside.Value);
			}
		}
	}

	private static GameObject Child(GameObject parent, string name)
	{
		GameObject child = new GameObject(name);
		child.transform.parent = parent.transform;
		return child;
	}
}
