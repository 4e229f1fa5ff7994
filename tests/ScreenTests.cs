/*
 * Checks screen transitions, input blocking while they run, listeners and method dispatch, and
 * container animations on a built menu scene. A probe screen records listener calls and dispatched
 * calls in one shared list.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class ScreenTests : SceneTest
{
	/// <summary>
	/// A screen with a public method that DispatchEvent can find.
	/// </summary>
	public class ProbeState : UINormalState
	{
		public List<string> calls;

		public override string Key()
		{
			return "ProbeState";
		}

		public override void Enter(UIState preState, bool isBack, params object[] objects)
		{
		}

		public override void Exit(UIState nextState, bool isBack, params object[] objects)
		{
		}

		public void Ping(int id)
		{
			this.calls.Add("dispatch " + id);
		}
	}

	[Fact]
	public void GoNextEntersOnceTheExitHasWaitedAndEscapeGoesBack()
	{
		this.Open(UIDemoState.StateName);
		UIDemoState demo = this.Screen<UIDemoState>();
		Manager.GoNext(UIMainMenuState.StateName);
		// After 6 frames the old screen is still current but disabled; by frame 16 the main menu
		// has entered and the demo object is off.
		PlayerLoop.Run(6);
		Assert.Same(demo, Manager.currentState);
		Assert.False(demo.Enable);
		PlayerLoop.Run(10);
		UIMainMenuState mainMenu = this.Screen<UIMainMenuState>();
		Assert.Same(mainMenu, Manager.currentState);
		Assert.Equal(UIMainMenuState.StateName, Manager.currStateName);
		Assert.False(demo.gameObject.activeSelf);
		Assert.True(mainMenu.gameObject.activeSelf);

		Escape();
		Assert.Same(demo, Manager.currentState);
		Assert.Equal("UICenterBackIn", demo.transform.Find("Container").GetComponent<Animation>().played);
		// The demo screen keeps no link back to the main menu, so Escape leads nowhere.
		Assert.Null(demo.PreState);
		Escape();
		Assert.Same(demo, Manager.currentState);
	}

	[Fact]
	public void InputWaitsWhileATransitionRuns()
	{
		this.Open(UICarShopState.StateName);
		Singleton<UIEventManager>.Instance.HandleEvent("btPaint1", 0);
		// Escape is queued before any frame runs, while the change to the paint screen is under
		// way, and is ignored: the view car screen stays with the shop behind it.
		PlayerLoop.PressKey(KeyCode.Escape);
		PlayerLoop.Run(30);
		Assert.Same(this.Screen<UIViewCarState>(), Manager.currentState);
		Assert.Same(this.Screen<UICarShopState>(), Manager.currentState.PreState);
		Assert.False(this.Screen<UIMainMenuState>().gameObject.activeSelf);
	}

	[Fact]
	public void ListenersHearPressesWhileTheirScreenIsShownAndTheManagerDispatchesAfter()
	{
		this.Open(UIDemoState.StateName);
		Assert.Contains("onbuttonclick:btA id:0", Output(() => Press("btA")));

		ProbeState probe = this.Make(new GameObject("Probe")).AddComponent<ProbeState>();
		probe.calls = new List<string>();
		// The press is heard first by the listener, then dispatched to Ping with id 0, while the
		// hidden demo logs nothing.
		Singleton<UIEventManager>.Instance.RegisterListener((name, id) => probe.calls.Add("listener " + name));
		Manager.GoNext(probe, false, false, null, null, null, null);
		PlayerLoop.Run(30);
		Assert.DoesNotContain("onbuttonclick", Output(() => Press("Ping")));
		Assert.Equal(new[] { "listener Ping", "dispatch 0" }, probe.calls);
	}

	[Fact]
	public void TheLoadingScreenGoesOnToTheGameOnAnyPress()
	{
		this.Open(UIGameLoading.StateName);
		Press("anything");
		Assert.Same(this.Screen<UIGameRunning>(), Manager.currentState);
	}

	[Fact]
	public void EnteringTheStartScreenStartsTheGame()
	{
		this.Open(UIDestroySelf.StateName);
		// Entering the start screen moves straight on to loading within the opening 30 frames,
		// with the start screen as its previous state.
		Assert.Same(this.Screen<UIGameLoading>(), Manager.currentState);
		Assert.Same(this.Screen<UIDestroySelf>(), Manager.currentState.PreState);
	}

	[Fact]
	public void TheDemoContainerSlidesInAndOutAndPressesAreLogged()
	{
		this.Open(UIDemoState.StateName);
		Animation container = this.Screen<UIDemoState>().transform.Find("Container").GetComponent<Animation>();
		Assert.Equal("UICenterIn", container.played);
		Assert.Contains("onbuttonclick:btX id:0", Output(() => Press("btX")));
		Manager.GoNext(UIMainMenuState.StateName);
		// Both out clips play at once, before any frame runs.
		Assert.Equal("UICenterOut", container.played);
		Assert.Equal("UICenterOut", Manager.topBarAnimation.played);
	}
}
