using UnityEngine;

public static class GlobalDefine
{
	/// <summary>
	/// The Samsung Galaxy Y, which the game keeps silent.
	/// </summary>
	public static bool IsGalaxyY()
	{
		return SystemInfo.deviceModel.Contains("GT-S5360");
	}
}
