// Working replacement for the community PlayerPrefsX script, not its code: GetIntArray only. The
// pref holds the ints comma-separated.
using UnityEngine;

public class PlayerPrefsX
{
	public static int[] GetIntArray(string key, int defaultValue, int defaultSize)
	{
		if (!PlayerPrefs.HasKey(key))
		{
			int[] values = new int[defaultSize];
			for (int i = 0; i < defaultSize; i++) values[i] = defaultValue;
			return values;
		}
		return System.Array.ConvertAll(PlayerPrefs.GetString(key).Split(','), int.Parse);
	}
}
