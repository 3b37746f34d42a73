/*
 * Loads the Cards table once, when the shared instance is made, into CardForm objects keyed by
 * their first column, and hands them out by id.
 */
using System;
using System.Collections.Generic;
using System.Linq;

public enum CardType { Creature, Building, Spell, Dweeb }

public class CardForm
{
	public string ID, Name, SpriteName, FrameSpriteName, Description;
	public CardType Type;
	public int Cost, ATK, DEF;
}

public class CardDataManager
{
	public static readonly CardDataManager Instance = new CardDataManager();

	/// <summary>
	/// A repeated id, a type that is not a CardType name or a non-numeric cost, ATK or DEF throws
	/// while the instance is built.
	/// </summary>
	private readonly Dictionary<string, CardForm> cards = SQUtils.ReadTable("Cards").ToDictionary(row => row[0], row => new CardForm
	{
		ID = row[0], Name = row[1], Type = Enum.Parse<CardType>(row[2]), Cost = int.Parse(row[3]), ATK = int.Parse(row[4]),
		DEF = int.Parse(row[5]), SpriteName = row[6], FrameSpriteName = row[7], Description = row[8]
	});

	public CardForm GetCard(string id)
	{
		// An unknown id throws KeyNotFoundException.
		return cards[id];
	}
}
