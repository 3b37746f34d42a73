/*
 * Gives the Localization table's text for a key, or the key itself when it is missing.
 */
using System.Collections.Generic;
using System.Linq;

public static class LORNETIALocalization
{
	private static readonly Dictionary<string, string> texts = SQUtils.ReadTable("Localization").ToDictionary(row => row[0], row => row[1]);

	public static string Get(string key)
	{
		return texts.GetValueOrDefault(key, key);
	}
}
