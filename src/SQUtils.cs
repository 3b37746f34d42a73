/*
 * Reads tab-separated tables from Resources and offers an ordinal prefix check.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public static class SQUtils
{
	public static bool StartsWith(string text, string prefix)
	{
		return text.StartsWith(prefix, StringComparison.Ordinal);
	}

	// Rows of the tab-separated table Resources/Data/<name>.txt.
	public static List<string[]> ReadTable(string name)
	{
		var table = SLOTResourceManager.GetInstance().LoadResource("Data/" + name) as TextAsset;
		// Splitting on both \r and \n and dropping empties handles CRLF files and blank lines. A
		// missing table makes `as` give null, and .text then throws.
		return table.text.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries).Select(line => line.Split('\t')).ToList();
	}
}
