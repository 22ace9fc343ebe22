// Replacement for the PlayerPrefsX helper (arrays kept in PlayerPrefs): the two members that
// SkriptaZaOruzja calls. An int array is stored as one comma-separated PlayerPrefs string, so it
// comes back whole on the next run.
using System.Linq;
using UnityEngine;

public static class PlayerPrefsX
{
	public static void SetIntArray(string key, int[] intArray)
	{
		PlayerPrefs.SetString(key, string.Join(",", intArray));
	}

	/// <summary>An empty array when nothing is stored under the key.</summary>
	public static int[] GetIntArray(string key)
	{
		string stored = PlayerPrefs.GetString(key);
		return stored.Length == 0 ? new int[0] : stored.Split(',').Select(int.Parse).ToArray();
	}
}
