/*
 * Drives the car shop screen through button presses on a freshly built menu scene and checks the
 * labels, sprites, saved preferences and current screen that follow. Each test starts at car index
 * 0 with empty preferences and lets 30 frames run after each press, so transitions finish before
 * the asserts.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class CarShopTests : SceneTest
{
	/// <summary>
	/// Reads the pixel width of a named sprite under the current screen, which is how the parameter
	/// bars are checked.
	/// </summary>
	private int Width(string sprite)
	{
		return Manager.currentState.transform.Find(sprite).GetComponent<UISprite>().width;
	}

	[Fact]
	public void BrowsingWrapsBothWaysAndShowsTheCar()
	{
		this.Open(UICarShopState.StateName);
		// From index 0, Previous wraps to the last of the ten cars, so the count reads 10/10 and
		// that car's model object is active.
		Press("btPre");
		Assert.Equal("Jet", this.Label("carName"));
		Assert.Equal("10/10", this.Label("carTotal"));
		Assert.Equal("ICON_Gold", this.Screen<UICarShopState>().carPriceType.spriteName);
		Assert.True(this.root.transform.Find("Car9").gameObject.activeSelf);

		Press("btNext");
		Assert.False(this.root.transform.Find("Car9").gameObject.activeSelf);
		Assert.Equal(new[] { "Arrow", "C", "1/10", "0", "180km/h", "4.2s", "6G", "130" }, new[] { "carName", "carRank", "carTotal", "carPrice", "carParametera", "carParameterb", "carParameterc", "carParameterd" }.Select(this.Label));
		Assert.Equal("ICON_Coin", this.Screen<UICarShopState>().carPriceType.spriteName);
		// Each parameter has two bars, suffixed 2 and 0, checked as pairs in order a to d.
		Assert.Equal(new[] { 31, 73, 25, 58, 35, 70, 35, 70 }, new[] { "a2", "a0", "b2", "b0", "c2", "c0", "d2", "d0" }.Select(bar => this.Width("carParameterProcess" + bar)));
	}

	[Fact]
	public void BuyingTakesThePriceOrOpensTheShopOnItsCurrency()
	{
		// 6000 covers car 1, which costs 5000, leaving 1000; the bought car becomes the one in use
		// and its button reads RACING.
		PlayerPrefs.SetInt("Money1", 6000);
		this.Open(UICarShopState.StateName);
		Press("btNext");
		string output = Output(() => Press("btBuy"));
		Assert.Equal(1000, GamePreferences.Instance.GetMoney(1));
		Assert.True(GamePreferences.Instance.GetUserCarData(1).owned);
		Assert.Equal(1, ItemManager.Instance.GetUser().GetCarIndex());
		Assert.Equal("RACING", this.Label("buttonEquipText"));
		Assert.Contains("CarCollection: 1", output);

		// Two presses step 1, 0 and then wrap to car 9, priced in gold. Buy doesn't complete the
		// purchase: it opens the shop on type 2 and leaves the balance and car 9's data untouched.
		Press("btPre");
		Press("btPre");
		Press("btBuy");
		Assert.Same(this.Screen<UIShopState>(), Manager.currentState);
		Assert.Equal(2, UIShopState.SHOP_TYPE);
		Assert.Equal(1000, GamePreferences.Instance.GetMoney(1));
		Assert.Null(GamePreferences.Instance.GetUserCarData(9));
	}

	[Fact]
	public void EquippingAnOwnedCarMakesItTheRacingCarWhichGoesOnToTheCareer()
	{
		GamePreferences.Instance.BuyCar(0);
		GamePreferences.Instance.BuyCar(1);
		this.Open(UICarShopState.StateName);
		// After setup car 0 is the one in use, so it reads RACING, while owned car 1 reads EQUIP
		// until it is equipped.
		Assert.Equal("RACING", this.Label("buttonEquipText"));
		Press("btNext");
		Assert.Equal("EQUIP", this.Label("buttonEquipText"));
		Press("btEquip");
		Assert.Equal("RACING", this.Label("buttonEquipText"));
		Assert.Equal(1, ItemManager.Instance.GetUser().GetCarIndex());
		Press("btEquip");
		Assert.Same(this.Screen<UIModeCareerState>(), Manager.currentState);
	}

	[Fact]
	public void PaintOpensTheViewCarScreenWithThePaletteFirstForThePaintButtonsOnly()
	{
		this.Open(UICarShopState.StateName);
		Press("btPaint2");
		Assert.Same(this.Screen<UIViewCarState>(), Manager.currentState);
		Assert.True(UIViewCarState.IsShowColorPaletteFirst);
		Escape();
		Press("UICarShop");
		Assert.Same(this.Screen<UIViewCarState>(), Manager.currentState);
		Assert.False(UIViewCarState.IsShowColorPaletteFirst);
	}

	[Fact]
	public void UpgradeDuringTheTutorialShowsTheNextHint()
	{
		PlayerPrefs.SetInt("TutorialMenu", 1);
		this.Open(UICarShopState.StateName);
		Press("btUpgrade");
		Assert.Same(this.Screen<UICarUpgradeState>(), Manager.currentState);
		Assert.Equal(1, GamePreferences.TutorialStep);
		Assert.False(this.root.transform.Find("TutorialHint0").gameObject.activeSelf);
		Assert.True(this.root.transform.Find("TutorialHint1").gameObject.activeSelf);
	}

	[Fact]
	public void ButtonsWaitForACarOnShow()
	{
		PlayerPrefs.SetInt("Money1", 6000);
		this.Open(UICarShopState.StateName);
		Press("btNext");
		// Clearing the ready flag after the car has loaded makes every listed button do nothing:
		// the screen stays and the 5000 price isn't taken.
		SceneMainMenu.IsCarReady = false;
		foreach (string button in new[] { "btBuy", "btPaint1", "UICarShop", "btUpgrade" })
		{
			Press(button);
		}
		Assert.Same(this.Screen<UICarShopState>(), Manager.currentState);
		Assert.Equal(6000, GamePreferences.Instance.GetMoney(1));
	}

	[Fact]
	public void EscapeGoesBackOrToTheMainMenuButNotDuringTheTutorial()
	{
		PlayerPrefs.SetInt("TutorialMenu", 1);
		this.Open(UIShopState.StateName);
		Manager.GoNext(UICarShopState.StateName);
		PlayerLoop.Run(30);
		Escape();
		Assert.Same(this.Screen<UICarShopState>(), Manager.currentState);
		PlayerPrefs.SetInt("TutorialMenu", 0);
		Escape();
		Assert.Same(this.Screen<UIShopState>(), Manager.currentState);

		// A scene opened directly on the car shop has no earlier screen, so Escape leads to the
		// main menu.
		UnityEngine.Object.Destroy(this.root);
		this.Open(UICarShopState.StateName);
		Escape();
		Assert.Same(this.Screen<UIMainMenuState>(), Manager.currentState);
	}
}
