/// <summary>
/// The game's table of cars. The first one costs nothing, so that a new player can take it.
/// </summary>
public static class DataLoader
{
	public static readonly DataCar[] cars = new DataCar[Var.MAX_CAR_COUNT]
	{
		new DataCar(0, "car_c1", "Arrow", "C", 1, 0, 180, 220, 4.2f, 3.8f, 6f, 7f, 130, 160),
		new DataCar(1, "car_c2", "Blaze", "C", 1, 5000, 190, 230, 4f, 3.6f, 6.5f, 7.5f, 140, 170),
		new DataCar(2, "car_c3", "Comet", "C", 1, 9000, 200, 240, 3.9f, 3.4f, 7f, 8f, 150, 180),
		new DataCar(3, "car_b1", "Dart", "B", 1, 15000, 220, 260, 3.6f, 3.1f, 7.5f, 8.5f, 170, 200),
		new DataCar(4, "car_b2", "Ember", "B", 1, 22000, 230, 270, 3.4f, 3f, 8f, 9f, 180, 210),
		new DataCar(5, "car_b3", "Flare", "B", 2, 50, 240, 280, 3.3f, 2.8f, 8.5f, 9.5f, 190, 220),
		new DataCar(6, "car_a1", "Gale", "A", 2, 120, 260, 300, 3f, 2.6f, 9f, 10f, 210, 240),
		new DataCar(7, "car_a2", "Halo", "A", 2, 180, 270, 310, 2.8f, 2.4f, 9.5f, 10.5f, 220, 250),
		new DataCar(8, "car_s1", "Ion", "S", 2, 300, 290, 330, 2.6f, 2.2f, 10f, 11f, 240, 270),
		new DataCar(9, "car_s2", "Jet", "S", 2, 450, 300, 350, 2.5f, 2f, 10f, 11f, 250, 280)
	};

	/// <summary>
	/// Reports the number of cars the player owns as the car-collection achievement.
	/// </summary>
	public static void UpdateAchievementStatus()
	{
		int owned = 0;
		for (int i = 0; i < Var.MAX_CAR_COUNT; i++)
		{
			UserCarData data = GamePreferences.Instance.GetUserCarData(i);
			if (data != null && data.owned)
			{
				owned++;
			}
		}
		Platform.FlurryLogAchievement("CarCollection", owned);
	}
}
