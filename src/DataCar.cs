/// <summary>
/// One car of DataLoader's table: buyType 1 is coins, 2 gold; carLevel is its class, C, B, A or S.
/// Each stat comes with its maximum after upgrades.
/// </summary>
public class DataCar
{
	public int index;

	public string carCode;

	public string carName;

	public string carLevel;

	public int buyType;

	public int buyPrice;

	public int topSpeed;

	public int topSpeedMax;

	public float maxAccelTime;

	public float maxAccelTimeMax;

	public float nitroAcceleration;

	public float nitroAccelerationMax;

	public int controlScore;

	public int controlScoreMax;

	public DataCar(int index, string carCode, string carName, string carLevel, int buyType, int buyPrice, int topSpeed, int topSpeedMax, float maxAccelTime, float maxAccelTimeMax, float nitroAcceleration, float nitroAccelerationMax, int controlScore, int controlScoreMax)
	{
		this.index = index;
		this.carCode = carCode;
		this.carName = carName;
		this.carLevel = carLevel;
		this.buyType = buyType;
		this.buyPrice = buyPrice;
		this.topSpeed = topSpeed;
		this.topSpeedMax = topSpeedMax;
		this.maxAccelTime = maxAccelTime;
		this.maxAccelTimeMax = maxAccelTimeMax;
		this.nitroAcceleration = nitroAcceleration;
		this.nitroAccelerationMax = nitroAccelerationMax;
		this.controlScore = controlScore;
		this.controlScoreMax = controlScoreMax;
	}
}
