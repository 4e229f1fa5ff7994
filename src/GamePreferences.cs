using UnityEngine;

/// <summary>
/// The player's settings, money and cars, kept in PlayerPrefs so that they last between runs.
/// </summary>
public class GamePreferences
{
	public static readonly GamePreferences Instance = new GamePreferences();

	public static int TutorialStep;

	public bool IsSoundOn
	{
		get
		{
			return PlayerPrefs.GetInt("IsSoundOn", 1) == 1;
		}
	}

	public bool TutorialMenu
	{
		get
		{
			return PlayerPrefs.GetInt("TutorialMenu") == 1;
		}
	}

	public int MaxLevelFinished
	{
		get
		{
			return PlayerPrefs.GetInt("MaxLevelFinished");
		}
	}

	/// <summary>
	/// Money of one currency: 1 coins, 2 gold.
	/// </summary>
	public int GetMoney(int type)
	{
		return PlayerPrefs.GetInt("Money" + type);
	}

	public void SaveMoney(int type, int amount)
	{
		PlayerPrefs.SetInt("Money" + type, this.GetMoney(type) + amount);
	}

	/// <summary>
	/// Null for a car never saved.
	/// </summary>
	public UserCarData GetUserCarData(int carIndex)
	{
		if (!PlayerPrefs.HasKey("UserCarData" + carIndex + ".carIndex"))
		{
			return null;
		}
		return PlayerPrefsExtend.GetValue<UserCarData>("UserCarData" + carIndex);
	}

	public void BuyCar(int carIndex)
	{
		UserCarData data = new UserCarData(carIndex);
		data.owned = true;
		PlayerPrefsExtend.Save("UserCarData" + carIndex, data);
	}
}
