// Stand-in for Unity's PlayerPrefs: the saved keys, kept in memory for the run.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> saved = new Dictionary<string, int>();

		public static int GetInt(string key, int defaultValue = 0)
		{
			return saved.TryGetValue(key, out int value) ? value : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			saved[key] = value;
		}

		public static bool HasKey(string key)
		{
			return saved.ContainsKey(key);
		}

		public static void DeleteAll()
		{
			saved.Clear();
		}
	}
}
