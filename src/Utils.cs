/*
 * Turns colors and int arrays into comma-joined text and back, with floats in the invariant
 * culture so that a decimal comma never splits a value.
 */
using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// Comma-separated text forms of the values that PlayerPrefsExtend saves; "" gives the default.
/// </summary>
public static class Utils
{
	public static string ColorToString(Color color)
	{
		return string.Join(",", Array.ConvertAll(new float[] { color.r, color.g, color.b, color.a }, value => value.ToString(CultureInfo.InvariantCulture)));
	}

	public static Color StringToColor(string text)
	{
		if (text == "")
		{
			return default(Color);
		}
		// White round-trips as "1,1,1,1"; text with fewer than four parts throws at the indexing
		// below.
		float[] values = Array.ConvertAll(text.Split(','), value => float.Parse(value, CultureInfo.InvariantCulture));
		return new Color(values[0], values[1], values[2], values[3]);
	}

	public static string IntArrayToString(int[] array)
	{
		return string.Join(",", array);
	}

	public static int[] StringToIntArray(string text)
	{
		// "".Split gives one empty part, which int.Parse would reject, hence the empty check.
		return text == "" ? new int[0] : Array.ConvertAll(text.Split(','), int.Parse);
	}
}
