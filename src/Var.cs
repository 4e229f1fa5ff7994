public static class Var
{
	/// <summary>
	/// The number of cars in DataLoader's table.
	/// </summary>
	public const int MAX_CAR_COUNT = 10;
}
