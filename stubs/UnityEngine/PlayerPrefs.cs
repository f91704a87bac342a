// Stand-in for Unity's PlayerPrefs, not Unity itself: keys are kept in memory, and Save writes
// them all to a file outside the repo ($UNITY_PLAYERPREFS, else ~/.config/unity3d/PlayerPrefs.json)
// that the next run reads back.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		static Dictionary<string, object> prefs = Read ();

		static string path {
			get {
				return Environment.GetEnvironmentVariable ("UNITY_PLAYERPREFS") ??
					Path.Combine (Environment.GetFolderPath (Environment.SpecialFolder.UserProfile), ".config", "unity3d", "PlayerPrefs.json");
			}
		}

		static Dictionary<string, object> Read ()
		{
			Dictionary<string, object> read = new Dictionary<string, object> ();
			if (File.Exists (path))
				foreach (KeyValuePair<string, JsonElement> pref in JsonSerializer.Deserialize<Dictionary<string, JsonElement>> (File.ReadAllText (path)))
					read [pref.Key] = pref.Value.ValueKind == JsonValueKind.Number ? (object)pref.Value.GetInt32 () : pref.Value.GetString ();
			return read;
		}

		internal static void Reload ()
		{
			prefs = Read ();
		}

		public static int GetInt (string key, int defaultValue = 0)
		{
			object value;
			return prefs.TryGetValue (key, out value) && value is int ? (int)value : defaultValue;
		}

		public static void SetInt (string key, int value)
		{
			prefs [key] = value;
		}

		public static string GetString (string key, string defaultValue = "")
		{
			object value;
			return prefs.TryGetValue (key, out value) && value is string ? (string)value : defaultValue;
		}

		public static void SetString (string key, string value)
		{
			prefs [key] = value;
		}

		public static void DeleteKey (string key)
		{
			prefs.Remove (key);
		}

		/// <summary>
		/// Unity also saves on quit by itself; this stub writes only when Save is called, as
		/// Player.Restart does.
		/// </summary>
		public static void Save ()
		{
			Directory.CreateDirectory (Path.GetDirectoryName (Path.GetFullPath (path)));
			File.WriteAllText (path, JsonSerializer.Serialize (prefs));
		}
	}
}
