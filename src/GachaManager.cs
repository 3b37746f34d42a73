/*
 * Loads the Gacha and Parties tables once, draws a random card id from a chest's rows, and finds
 * the party whose UTC window holds the current time.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

public class PartyInfo
{
	public string title, description;
	public DateTime start, end;
}

public class GachaManager
{
	public static readonly GachaManager Instance = new GachaManager();

	private readonly List<string[]> gacha = SQUtils.ReadTable("Gacha");
	private readonly List<PartyInfo> parties = SQUtils.ReadTable("Parties").Select(row => new PartyInfo
	{
		title = row[0], description = row[1], start = Utc(row[2]), end = Utc(row[3])
	}).ToList();
	private readonly Random random = new Random();

	public string PickNormal()
	{
		return Pick("Normal");
	}

	public string PickPremium()
	{
		return Pick("Premium");
	}

	private string Pick(string chest)
	{
		List<string[]> rows = gacha.FindAll(row => row[0] == chest);
		// Each matching row is one equal chance, so an id listed twice is twice as likely. With no
		// matching rows, Next(0) gives 0 and indexing the empty list throws.
		return rows[random.Next(rows.Count)][1];
	}

	// The party that runs now, the same object on every call, else null.
	public PartyInfo GetCurrentPartyInfo()
	{
		DateTime now = DateTime.UtcNow;
		// The start is inclusive and the end is exclusive. When windows overlap, the first in
		// table order wins.
		return parties.Find(party => party.start <= now && party.end > now);
	}

	private static DateTime Utc(string text)
	{
		// Text without an offset is read as UTC, and text with an offset is converted to UTC.
		return DateTime.Parse(text, CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal | DateTimeStyles.AdjustToUniversal);
	}
}
