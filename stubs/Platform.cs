// A plain stand-in for the game engine's saved preferences, system language and log, with only the
// members that the scripts call.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	/// <summary>Kept in a small text file in the working folder, one "key TAB value" a line, so that the next start sees what the last one saved.</summary>
	public static class PlayerPrefs
	{
		private const string file = "PlayerPrefs.txt";

		private static Dictionary<string, string> Load() =>
			File.Exists(file) ? File.ReadAllLines(file).Select(line => line.Split('\t', 2)).ToDictionary(pair => pair[0], pair => pair[1]) : new Dictionary<string, string>();

		private static void Save(string key, string value)
		{
			Dictionary<string, string> prefs = Load();
			prefs[key] = value;
			File.WriteAllLines(file, prefs.Select(pair => pair.Key + "\t" + pair.Value));
		}

		public static bool HasKey(string key) => Load().ContainsKey(key);
		public static int GetInt(string key) => Load().TryGetValue(key, out string value) ? int.Parse(value, CultureInfo.InvariantCulture) : 0;
		public static string GetString(string key) => Load().GetValueOrDefault(key, "");
		public static void SetInt(string key, int value) => Save(key, value.ToString(CultureInfo.InvariantCulture));
		public static void SetString(string key, string value) => Save(key, value);
	}

	public enum SystemLanguage
	{
		Afrikaans, Arabic, Basque, Belarusian, Bulgarian, Catalan, Chinese, ChineseSimplified, ChineseTraditional,
		Czech, Danish, Dutch, English, Estonian, Finnish, French, German, Greek, Hebrew, Hungarian, Icelandic,
		Indonesian, Italian, Japanese, Korean, Latvian, Lithuanian, Norwegian, Polish, Portuguese, Romanian,
		Russian, SerboCroatian, Slovak, Slovenian, Spanish, Swedish, Thai, Turkish, Ukrainian, Vietnamese, Unknown
	}

	public static class Application
	{
		/// <summary>The machine's language from LANG, through its culture's English name (de_DE.UTF-8 gives German); Unknown for any other.</summary>
		public static SystemLanguage systemLanguage
		{
			get
			{
				string name = (Environment.GetEnvironmentVariable("LANG") ?? "").Split('.', '@')[0].Replace('_', '-');
				try
				{
					CultureInfo culture = CultureInfo.GetCultureInfo(name);
					if (!culture.IsNeutralCulture)
					{
						culture = culture.Parent;
					}
					string english = new string(culture.EnglishName.Where(char.IsLetter).ToArray());
					return Enum.TryParse(english, out SystemLanguage language) ? language : SystemLanguage.Unknown;
				}
				catch (CultureNotFoundException)
				{
					return SystemLanguage.Unknown;
				}
			}
		}
	}

	public static class Debug
	{
		public static void Log(object message) => Console.Error.WriteLine(message);
	}
}
