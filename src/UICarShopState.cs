/*
 * Runs a car-shop screen that shows one car at a time: its name, rank, place in the list, price,
 * four stat bars, and which of the buy, paint, upgrade and equip buttons apply. ChangeCar loads
 * the car's saved record, or builds a new one, and refreshes every widget from it. Enter, the
 * prev/next animation coroutine, equip and buy all redraw through ChangeCar. Button presses reach
 * OnButtonClick through a listener registered in Enter and unregistered in Exit. The static
 * carIndexShow keeps the last shown car across visits to this state.
 */
using UnityEngine;
using System.Collections;

public class UICarShopState : UICoroutineState
{
	public static string StateName 				= "UICarShopState";
	/// <summary>
	/// Bar width in pixels when a stat sits at the top of its range; ChangeCar scales each stat's
	/// range onto this width.
	/// </summary>
	private const float PROGRESS_WIDTH 			= 210;
	public static int CAR_SHOP_STATE;
	
	public GameObject	buttonPre;
	public GameObject	buttonNext;

	public UILabel		carName;
	public UILabel		carRank;
	public UILabel		carTotal;
	
	public UILabel		carPrice;
	public UILabel		carPriceA;
	public UILabel		carPriceB;
	
	public UILabel		buttonEquipText;
	
	public UILabel 		carParametera;
	public UILabel 		carParameterb;
	public UILabel 		carParameterc;
	public UILabel 		carParameterd;
	public UISprite 	carParameterProcessa0;
	public UISprite 	carParameterProcessa1;
	public UISprite 	carParameterProcessa2;
	public UISprite 	carParameterProcessb0;
	public UISprite 	carParameterProcessb1;
	public UISprite 	carParameterProcessb2;
	public UISprite 	carParameterProcessc0;
	public UISprite 	carParameterProcessc1;
	public UISprite 	carParameterProcessc2;
	public UISprite 	carParameterProcessd0;
	public UISprite 	carParameterProcessd1;
	public UISprite 	carParameterProcessd2;
	
	public UISprite 	carPriceType;
	public GameObject	priceContainer;

	public GameObject 	buttonEquip;
	public GameObject	buttonPaint1;
	public GameObject 	buttonUpgrade;
	public GameObject 	buttonBuy;
	public GameObject	buttonPaint2;

	private Animation 	containerAnimation;

	private UserCarData data;
	private DataCar 	carData;
	private int 		carIndex;
	/// <summary>
	/// Static copy of carIndex: Enter redraws this car, and btEquip copies it into
	/// SceneMainMenu.carIndex before going to career mode.
	/// </summary>
	public  static int 	carIndexShow = 0;

	void ChangeCar (int carIndex)
	{
		// A negative index is ignored, so the widgets keep showing the previous car.
		if (carIndex < 0)
		{
			return;
		}
		
		this.carIndex 	= carIndex;
		carIndexShow	= carIndex;
		
		data 			= GamePreferences.Instance.GetUserCarData(carIndex);
		
		// With no saved record, a new UserCarData is built for the index so there are still stats
		// and a price to show.
		if (data == null)
		{
			data 		= new UserCarData(carIndex);
			carData 	= data.GetCarData();
		}
		else
		{
			carData 	= data.GetCarData();
		}
		
		if (data.owned) // car already owned
		{	
			NGUITools.SetActive(buttonBuy, false);
			NGUITools.SetActive(priceContainer, false);
			NGUITools.SetActive(buttonPaint2, false);
			
			NGUITools.SetActive(buttonUpgrade, true);
			NGUITools.SetActive(buttonPaint1, true);
			NGUITools.SetActive(buttonEquip, true);
			
			// An owned car that is already the user's selected car reads "RACING", and pressing it
			// then starts career mode; any other owned car reads "EQUIP".
			if (ItemManager.Instance.GetUser().GetCarIndex() == carIndex)
			{				
				buttonEquipText.text = "RACING";
			}
			else 
			{								
				buttonEquipText.text = "EQUIP";
			}
		}
		else // not owned
		{
			NGUITools.SetActive(buttonBuy, true);
			NGUITools.SetActive(priceContainer, true);
	
			NGUITools.SetActive(buttonPaint2, true);
			NGUITools.SetActive(buttonUpgrade, false);
			NGUITools.SetActive(buttonPaint1, false);				
			NGUITools.SetActive(buttonEquip, false);				
		}
		
		carName.text = carData.carName;
		carRank.text = carData.carLevel;
		
		// Price labels are only filled for cars not yet owned; owned cars have the price container
		// hidden above.
		if (!data.owned)
		{
			carPrice.text = "" + carData.buyPrice;
			carPrice.color = Color.white;
			
			GameHelper.SetActive(carPrice, true);
			GameHelper.SetActive(carPriceA, false);
			GameHelper.SetActive(carPriceB, false);
		}
		
		// Index is zero-based, so the car at index 0 shows as "1/" followed by Var.MAX_CAR_COUNT.
		carTotal.text	= "" + (carData.index + 1) + "/" + Var.MAX_CAR_COUNT;
		
		// buyType 1 shows the coin icon; every other value shows the gold icon.
		carPriceType.spriteName = carData.buyType == 1 ? "ICON_Coin" : "ICON_Gold";
		
		carParametera.text 	= data.TopSpeed + "km/h";
		// Top speed maps 150 to 350 km/h onto the bar, e.g. 250 km/h gives 210*100/200 = 105.
		// Layer 2 shows the current value, layer 0 the Max value, and layer 1 is hidden. Values
		// outside the range are not clamped.
		carParameterProcessa2.width	= (int) (PROGRESS_WIDTH*(data.TopSpeed - 150f)/200f);
		carParameterProcessa0.width	= (int) (PROGRESS_WIDTH*(data.TopSpeedMax - 150)/200f);
		GameHelper.SetActive(carParameterProcessa1, false);
		
		carParameterb.text	= data.MaxAccelTime + "s";
		// The scale is inverted because a shorter time is better: 2 s fills the bar and 4.5 s
		// empties it, e.g. 3 s gives 210*(1-0.4) = 126.
		carParameterProcessb2.width	= (int) (PROGRESS_WIDTH*(1f - (data.MaxAccelTime - 2)/2.5f));
		carParameterProcessb0.width	= (int) (PROGRESS_WIDTH*(1f - (data.MaxAccelTimeMax - 2)/2.5f));
		GameHelper.SetActive(carParameterProcessb1, false);
		
		carParameterc.text	= data.NitroAcceleration + "G";
		// Nitro maps 5 to 11 G onto the bar, e.g. 8 G gives 210*3/6 = 105.
		carParameterProcessc2.width	= (int) (PROGRESS_WIDTH*(data.NitroAcceleration - 5f)/6f);
		carParameterProcessc0.width	= (int) (PROGRESS_WIDTH*(data.NitroAccelerationMax - 5f)/6f);
		GameHelper.SetActive(carParameterProcessc1, false);
		
		carParameterd.text	= "" + data.ControlScore;
		// Control maps 100 to 280 onto the bar, e.g. 190 gives 210*90/180 = 105.
		carParameterProcessd2.width	= (int) (PROGRESS_WIDTH*(data.ControlScore - 100)/180f);
		carParameterProcessd0.width	= (int) (PROGRESS_WIDTH*(data.ControlScoreMax - 100)/180f);
		GameHelper.SetActive(carParameterProcessd1, false);
	}
	
	/// <summary>
	/// Plays the panel's out animation, redraws for SceneMainMenu.carIndex while the panel is
	/// leaving, waits animTime, then plays the in animation.
	/// </summary>
	private IEnumerator PlayAnimation()
	{
		GameHelper.PlayUICenterInOutAnimation(containerAnimation, false, false);	
		
		ChangeCar(SceneMainMenu.carIndex);
		
		yield return new WaitForSeconds(animTime);
		
		GameHelper.PlayUICenterInOutAnimation(containerAnimation, true, true);
	}

	public void OnButtonClick (string buttonName, int buttonId)
	{
		switch (buttonName)
		{
		case "btPre":
			
			SoundManager.PlaySound((int) SOUND_ID.SOUND_ID_HMENU_SCROLL_UP, true, false);
	
			// The step of -1 or +1 goes to the state manager's "ChangeCar" function; PlayAnimation
			// then reads the resulting index from SceneMainMenu.carIndex.
			Singleton<UIStateManager>.Instance.RunFunction("ChangeCar", -1);
			Singleton<UIEventManager>.Instance.StartCoroutine(PlayAnimation());
			
			break;
			
		case "btNext":
			
			SoundManager.PlaySound((int) SOUND_ID.SOUND_ID_HMENU_SCROLL_UP, true, false);
			
			Singleton<UIStateManager>.Instance.RunFunction("ChangeCar", 1);
			Singleton<UIEventManager>.Instance.StartCoroutine(PlayAnimation());
			
			break;
			
		case "btPaint1":
		case "btPaint2":
			
			// Paint and view actions are ignored until SceneMainMenu.IsCarReady. The paint buttons
			// open the car view with the color palette first, while a click on the shop panel
			// opens it without the palette.
			if (SceneMainMenu.IsCarReady)
			{
				SoundManager.PlaySound((int) SOUND_ID.SOUND_ID_HMENU_SCROLL_UP, true, false);
				
				UIViewCarState.IsShowColorPaletteFirst = true;
				GoNextState(UIViewCarState.StateName);
			}
			
			break;
		case "UICarShop":
			if (SceneMainMenu.IsCarReady)
			{
				SoundManager.PlaySound((int) SOUND_ID.SOUND_ID_HMENU_SCROLL_UP, true, false);
				
				UIViewCarState.IsShowColorPaletteFirst = false;
				GoNextState(UIViewCarState.StateName);
			}
			break;
			
		case "btUpgrade":

			if (SceneMainMenu.IsCarReady)
			{
				SoundManager.PlaySound((int) SOUND_ID.SOUND_ID_HMENU_SCROLL_UP, true, false);
				GoNextState(UICarUpgradeState.StateName);
				// During the menu tutorial, opening upgrades advances the tutorial step and reruns
				// the tutorial function.
				if (GamePreferences.Instance.TutorialMenu)
				{
					GamePreferences.TutorialStep ++;
					Singleton<UIStateManager>.Instance.RunFunction("Tutorial");
				}
			}

			break;
			
		case "btEquip":

			if (SceneMainMenu.IsCarReady)
			{				
				SoundManager.PlaySound((int) SOUND_ID.SOUND_ID_HMENU_SCROLL_UP, true, false);
				
				// The selected car goes on to career mode; any other owned car becomes the
				// selection, and the redraw flips its label to "RACING".
				if (ItemManager.Instance.GetUser().GetCarIndex() == carIndex)
				{
					SceneMainMenu.carIndex = carIndexShow;
					GoNextState(UIModeCareerState.StateName);
				}
				else 
				{					
					ItemManager.Instance.GetUser().SetCarIndex(carIndex);
					ChangeCar(carIndex);
				}
			}
			
			break;
			
		case "btBuy":
	
			if (SceneMainMenu.IsCarReady)
			{	
				SoundManager.PlaySound((int) SOUND_ID.SOUND_ID_HMENU_SCROLL_UP, true, false);
			
				if (data != null)
				{
					int buyMoney = carData.buyPrice;
			
					// If the balance in the car's currency is too low, the shop opens for that
					// currency type instead.
					if (GamePreferences.Instance.GetMoney(data.BuyType) < buyMoney)
					{
						UIShopState.SHOP_TYPE 	= data.BuyType;
						GoNextState(UIShopState.StateName);
					}
					else 
					{
						Platform.FlurryLogEventMap("store", "Car_purchase", carData.carCode);
						
						if (buyMoney != carData.buyPrice)
						{
							Platform.FlurryLogEventMap("LTO", "LTO_success", carData.carCode);
							Platform.FlurryLogEventMap("LTO", "LTO_Level(season*1000+level)", "" + GamePreferences.Instance.MaxLevelFinished);
						}
	
						// Order matters: money is deducted, then the car is marked bought and
						// selected before ChangeCar, so the redraw shows the owned buttons with
						// "RACING". Achievements are then rechecked.
						GamePreferences.Instance.SaveMoney(data.BuyType, -buyMoney);
						GamePreferences.Instance.BuyCar(carIndex);
						ItemManager.Instance.GetUser().SetCarIndex(carIndex);
						
						ChangeCar(carIndex);
						
						DataLoader.UpdateAchievementStatus();
					}
				}
			}

			break;
		}
	}

	public 				override string Key()   
	{ 
		return StateName;
	}
	
	public override void Enter(UIState preState, bool isBack, params object[] objects)      
	{
		// The animation is looked up on the "Container" child once and cached for later entries.
		if (containerAnimation == null)
		{
			containerAnimation = transform.FindChild("Container").GetComponent<Animation>();
		}
		
		GameHelper.PlayUICenterInOutAnimation(containerAnimation, true, true);
		
		NGUITools.SetActive(buttonPre, true);
		NGUITools.SetActive(buttonNext, true);
		NGUITools.SetActive(gameObject, true);
		
		// Outside the tutorial, any TweenAlpha on the upgrade button is destroyed and the button
		// is forced fully opaque.
		if (buttonUpgrade != null && !GamePreferences.Instance.TutorialMenu)
		{
			TweenAlpha bt = buttonUpgrade.GetComponent<TweenAlpha>();
			
			if (bt)
			{
				Destroy(bt);
			}
			
			buttonUpgrade.GetComponent<UIWidget>().alpha = 1;
		}

		ChangeCar(carIndexShow);
		Singleton<UIStateManager>.Instance.RunFunction("ShowCar", carIndexShow);
		
		Singleton<UIEventManager>.Instance.RegisterListener (new UIEventManager.XEventListener (this.OnButtonClick));
	}
	
	public override void PreExit(UIState nextState, bool isBack, params object[] objects) 
	{
		Singleton<UIStateManager>.Instance.ShowTopBarAnimation(false);
		// PreExit slides the panel out and hides the top bar before Exit deactivates the objects.
		GameHelper.PlayUICenterInOutAnimation(containerAnimation, false, false);
	}
	
	public override void Exit (UIState nextState, bool isBack, params object[] objects)
	{
		NGUITools.SetActive(buttonPre, false);
		NGUITools.SetActive(buttonNext, false);
		NGUITools.SetActive(gameObject, false);
		
		Singleton<UIEventManager>.Instance.UnRegisterListener (new UIEventManager.XEventListener (this.OnButtonClick));
	}
	
	public override void HandleKeyUp(KeyCode keyCode)
	{
		// Escape does nothing during the menu tutorial; otherwise it returns to the previous
		// state, or to the main menu if there is none.
		if (GamePreferences.Instance.TutorialMenu)
		{
			return;
		}
		
		if (keyCode == KeyCode.Escape)
		{
			SoundManager.PlaySound((int) SOUND_ID.SOUND_ID_HMENU_SCROLL_UP, true, false);
			
			if (PreState != null)
			{
				BackState();
			}
			else
			{
				GoNextState(UIMainMenuState.StateName);
			}
		}
	}

}
