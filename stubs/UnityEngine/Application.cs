// Stand-in for Unity's Application, Time, PlayerPrefs and AndroidJavaObject: the members the game's
// scripts call.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Application
	{
		public static string loadedLevelName { get; internal set; }

		/// <summary>
		/// Takes effect at the end of the frame.
		/// </summary>
		public static void LoadLevel(string name) { Engine.nextLevel = name; }

		public static void Quit() { Engine.quit = true; }

		/// <summary>
		/// Nothing is opened here: the address is only written out.
		/// </summary>
		public static void OpenURL(string url) { Console.WriteLine("OpenURL " + url); }
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
	}

	/// <summary>
	/// Save writes all keys to one file in the working folder, read back when a later run first asks.
	/// </summary>
	public static class PlayerPrefs
	{
		const string file = "PlayerPrefs.txt";
		static Dictionary<string, object> prefs;

		static Dictionary<string, object> Prefs => prefs ??= File.Exists(file)
			? File.ReadLines(file).Select(line => line.Split('\t')).ToDictionary(f => Uri.UnescapeDataString(f[0]), f => Parse(f[1], Uri.UnescapeDataString(f[2])))
			: new Dictionary<string, object>();

		static object Parse(string type, string value) => type == "int" ? int.Parse(value, CultureInfo.InvariantCulture)
			: type == "float" ? float.Parse(value, CultureInfo.InvariantCulture) : (object)value;

		public static void SetString(string key, string value) { Prefs[key] = value ?? ""; }
		public static void SetInt(string key, int value) { Prefs[key] = value; }
		public static void SetFloat(string key, float value) { Prefs[key] = value; }
		public static string GetString(string key) => Prefs.TryGetValue(key, out object v) && v is string s ? s : "";
		public static int GetInt(string key) => Prefs.TryGetValue(key, out object v) && v is int i ? i : 0;
		public static float GetFloat(string key) => Prefs.TryGetValue(key, out object v) && v is float f ? f : 0;

		public static void Save()
		{
			File.WriteAllLines(file, Prefs.Select(p => Uri.EscapeDataString(p.Key) + "\t" + (p.Value is int ? "int" : p.Value is float ? "float" : "string")
				+ "\t" + Uri.EscapeDataString(Convert.ToString(p.Value, CultureInfo.InvariantCulture))));
		}
	}

	/// <summary>
	/// There is no Android here: the object stands for a plain object, and Call forwards to its method of
	/// that name.
	/// </summary>
	public class AndroidJavaObject
	{
		readonly object target;

		public AndroidJavaObject(object target) { this.target = target; }

		public void Call(string methodName, params object[] args) { Invoke(methodName, args); }

		public ReturnType Call<ReturnType>(string methodName, params object[] args) => (ReturnType)Invoke(methodName, args);

		object Invoke(string methodName, object[] args) => target.GetType().GetMethod(methodName).Invoke(target, args);
	}
}
