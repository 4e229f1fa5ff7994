/// <summary>
/// The player's record of one car, saved through PlayerPrefsExtend; the stats are the car's own in
/// DataLoader.
/// </summary>
public class UserCarData
{
	/// <summary>
	/// Index into DataLoader.cars; it stays 0 when the record is built with no arguments.
	/// </summary>
	public int carIndex;

	public bool owned;

	public UserCarData()
	{
	}

	public UserCarData(int carIndex)
	{
		this.carIndex = carIndex;
	}

	/// <summary>
	/// Looks up the table on each call, so only carIndex and owned belong to the record itself; an
	/// index outside 0 to MAX_CAR_COUNT - 1 throws IndexOutOfRangeException here and in every stat
	/// below.
	/// </summary>
	public DataCar GetCarData()
	{
		return DataLoader.cars[this.carIndex];
	}

	public int BuyType
	{
		get
		{
			return this.GetCarData().buyType;
		}
	}

	/// <summary>
	/// Each stat gives the table's base value, its maximum comes separately: a record of car 9
	/// gives TopSpeed 300 and TopSpeedMax 350.
	/// </summary>
	public int TopSpeed
	{
		get
		{
			return this.GetCarData().topSpeed;
		}
	}

	public int TopSpeedMax
	{
		get
		{
			return this.GetCarData().topSpeedMax;
		}
	}

	public float MaxAccelTime
	{
		get
		{
			return this.GetCarData().maxAccelTime;
		}
	}

	public float MaxAccelTimeMax
	{
		get
		{
			return this.GetCarData().maxAccelTimeMax;
		}
	}

	public float NitroAcceleration
	{
		get
		{
			return this.GetCarData().nitroAcceleration;
		}
	}

	public float NitroAccelerationMax
	{
		get
		{
			return this.GetCarData().nitroAccelerationMax;
		}
	}

	public int ControlScore
	{
		get
		{
			return this.GetCarData().controlScore;
		}
	}

	public int ControlScoreMax
	{
		get
		{
			return this.GetCarData().controlScoreMax;
		}
	}
}
