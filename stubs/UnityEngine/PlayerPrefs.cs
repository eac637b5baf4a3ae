// A stand-in for Unity's PlayerPrefs and JsonUtility. The preferences live in a JSON file, named by
// PLAYERPREFS_FILE or else playerprefs.json in the working directory, read at first use and written
// by Save.
using System;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;

namespace UnityEngine {

	public static class PlayerPrefs {
		/// <summary>
		/// Strings and floats are stored apart, so a key set as both keeps both values here. In
		/// Unity, a key holds one value.
		/// </summary>
		class Store {
			public Dictionary<string, string> strings = new Dictionary<string, string>();
			public Dictionary<string, float> floats = new Dictionary<string, float>();
		}

		static Store store;

		static string path => Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") ?? "playerprefs.json";

		static Store prefs => store ??= File.Exists(path) ? JsonConvert.DeserializeObject<Store>(File.ReadAllText(path)) : new Store();

		public static string GetString(string key) {
			return prefs.strings.TryGetValue(key, out var value) ? value : "";
		}

		public static void SetString(string key, string value) {
			prefs.strings[key] = value;
		}

		public static float GetFloat(string key) {
			return prefs.floats.TryGetValue(key, out var value) ? value : 0;
		}

		public static void SetFloat(string key, float value) {
			prefs.floats[key] = value;
		}

		public static bool HasKey(string key) {
			return prefs.strings.ContainsKey(key) || prefs.floats.ContainsKey(key);
		}

		public static void DeleteKey(string key) {
			prefs.strings.Remove(key);
			prefs.floats.Remove(key);
		}

		public static void DeleteAll() {
			store = new Store();
		}

		public static void Save() {
			File.WriteAllText(path, JsonConvert.SerializeObject(prefs));
		}
	}

	public static class JsonUtility {
		public static string ToJson(object obj) {
			return JsonConvert.SerializeObject(obj);
		}

		public static T FromJson<T>(string json) {
			return string.IsNullOrEmpty(json) ? default : JsonConvert.DeserializeObject<T>(json);
		}
	}
}
