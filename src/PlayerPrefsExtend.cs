/*
 * Copies an object's public fields into Unity's PlayerPrefs and rebuilds a fresh object from them,
 * one key per field. Both methods walk the fields by reflection and choose a PlayerPrefs call by
 * the field's type name, so the two switches must stay in step for a value to round-trip.
 */
using System;
using System.Reflection;
using UnityEngine;

public static class PlayerPrefsExtend
{
	public static void Save(string name, object o)
	{
		Type type = o.GetType();
		FieldInfo[] fields = type.GetFields();
		for (int i = 0; i < fields.Length; i++)
		{
			// For the prefix "Player" and a field named score, the key is "Player.score".
			string key = name + "." + fields[i].Name;
			// Only listed type names are stored; fields of any other type are skipped both ways.
			switch (fields[i].FieldType.Name)
			{
			case "String":
				PlayerPrefs.SetString(key, fields[i].GetValue(o).ToString());
				break;
			case "Boolean":
				// Booleans are kept as 1 or 0, and GetValue turns only 1 back into true.
				PlayerPrefs.SetInt(key, (bool)fields[i].GetValue(o) ? 1 : 0);
				break;
			case "Int32":
			case "Int64":
			case "Int":
			case "uInt":
				// A long is stored as an int, so one beyond the int range throws.
				PlayerPrefs.SetInt(key, Convert.ToInt32(fields[i].GetValue(o)));
				break;
			case "Single":
				PlayerPrefs.SetFloat(key, (float)fields[i].GetValue(o));
				break;
			case "Color":
				PlayerPrefs.SetString(key, Utils.ColorToString((Color)fields[i].GetValue(o)));
				break;
			case "Int32[]":
				PlayerPrefs.SetString(key, Utils.IntArrayToString((int[])fields[i].GetValue(o)));
				break;
			}
		}
	}

	public static T GetValue<T>(string name) where T : new()
	{
		// T needs a parameterless constructor, and fields outside the switch keep whatever that
		// constructor sets.
		T t = new T();
		Type type = t.GetType();
		FieldInfo[] fields = type.GetFields();
		for (int i = 0; i < fields.Length; i++)
		{
			string key = name + "." + fields[i].Name;
			switch (fields[i].FieldType.Name)
			{
			case "String":
				fields[i].SetValue(t, PlayerPrefs.GetString(key));
				break;
			case "Boolean":
				fields[i].SetValue(t, PlayerPrefs.GetInt(key) == 1);
				break;
			case "Int32":
			case "Int64":
			case "Int":
			case "uInt":
				fields[i].SetValue(t, PlayerPrefs.GetInt(key));
				break;
			case "Single":
				fields[i].SetValue(t, PlayerPrefs.GetFloat(key));
				break;
			case "Color":
				// Colors and int arrays go through Utils string helpers, so each read must use the
				// helper that matches the one used in Save.
				fields[i].SetValue(t, Utils.StringToColor(PlayerPrefs.GetString(key)));
				break;
			case "Int32[]":
				fields[i].SetValue(t, Utils.StringToIntArray(PlayerPrefs.GetString(key)));
				break;
			}
		}
		return t;
	}
}
