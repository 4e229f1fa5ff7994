using UnityEngine;

public class ItemManager
{
	public static readonly ItemManager Instance = new ItemManager();

	private readonly User user = new User();

	public User GetUser()
	{
		return this.user;
	}
}

/// <summary>
/// The player; the car it races with is kept in PlayerPrefs.
/// </summary>
public class User
{
	public int GetCarIndex()
	{
		return PlayerPrefs.GetInt("CarIndex");
	}

	public void SetCarIndex(int carIndex)
	{
		PlayerPrefs.SetInt("CarIndex", carIndex);
	}
}
