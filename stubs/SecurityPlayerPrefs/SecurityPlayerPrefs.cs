// Stand-in for the SecurityPlayerPrefs script: ints and longs kept in PlayerPrefs as they are.
using UnityEngine;

public static class SecurityPlayerPrefs
{
	public static int GetInt(string key, int defaultValue)
	{
		return PlayerPrefs.GetInt(key, defaultValue);
	}

	public static void SetInt(string key, int value)
	{
		PlayerPrefs.SetInt(key, value);
	}

	public static long GetLong(string key, long defaultValue)
	{
		long lValue;
		return long.TryParse(PlayerPrefs.GetString(key, string.Empty), out lValue) ? lValue : defaultValue;
	}

	public static void SetLong(string key, long value)
	{
		PlayerPrefs.SetString(key, value.ToString());
	}

	public static void DeleteAll()
	{
		PlayerPrefs.DeleteAll();
	}
}
