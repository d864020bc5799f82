/*
 * Holds process-wide text tables, one static Dictionary per category mapping an integer id to a
 * string, plus the current language name; every field starts null until something assigns it.
 */
using System.Collections.Generic;

public static partial class LanguageDictionary
{
	/// <summary>
	/// Indexing a missing id throws KeyNotFoundException, and TryGetValue avoids that.
	/// </summary>
	public static Dictionary<int, string> talentStrings;

	public static Dictionary<int, string> pauseStrings;

	public static Dictionary<int, string> slotStrings;

	public static Dictionary<int, string> genericStrings;

	public static Dictionary<int, string> shopStrings;

	public static Dictionary<int, string> itemStrings;

	public static Dictionary<int, string> powerUpStrings;

	public static Dictionary<int, string> gameOverStrings;

	public static Dictionary<int, string> introStrings;

	public static Dictionary<int, string> tutorialStrings;

	public static Dictionary<int, string> missionStrings;

	public static string selectedLanguage;
}
