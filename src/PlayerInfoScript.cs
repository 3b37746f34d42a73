/*
 * Holds the player's card list in one shared instance and writes the ids of cards, then of
 * leaders, to player.txt under persistentDataPath.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;

public class DeckManager
{
	public List<CardItem> Cards = new List<CardItem>();

	public void AddCard(CardItem card)
	{
		Cards.Add(card);
	}
}

public class PlayerInfoScript
{
	private static readonly PlayerInfoScript instance = new PlayerInfoScript();

	public static readonly string SavePath = Path.Combine(Application.persistentDataPath, "player.txt");

	public DeckManager DeckManager = new DeckManager();

	public static PlayerInfoScript GetInstance()
	{
		return instance;
	}

	// Writes the ids of the player's cards and leaders, one a line.
	public void Save(Action callback)
	{
		// The file is replaced on each call. A failed write throws, so the callback runs only
		// after the write succeeds.
		File.WriteAllLines(SavePath, DeckManager.Cards.Select(card => card.Form.ID).Concat(LeaderManager.Instance.Leaders.Select(leader => leader.Form.ID)));
		if (callback != null)
			callback();
	}
}
