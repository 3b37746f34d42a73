/*
 * Drives ChestScreen through the shared singletons and the data tables beside the program. The
 * tests check that a full run adds one card and saves it, that a hidden tap draws once, that taps
 * cover each card face, that a premium hero becomes a leader, and that the party popup follows its
 * window. Singletons keep their state across tests, so counts are taken before and compared after.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;
using Chest = CWGachaController.ChestType;

public class Tests
{
	private static ChestScreen Open(Chest chest)
	{
		// The chest type is set before construction, so it is already in place when Awake and
		// OnEnable are sent.
		CWGachaController.GetInstance().activeChest = chest;
		return new ChestScreen();
	}

	// Gathers the faces of 100 taps, each on a new chest.
	private static HashSet<string> Faces(Chest chest)
	{
		var faces = new HashSet<string>();
		// Only one screen is opened. Each round resends OnEnable to the same card before tapping
		// it.
		ChooseGooseCardScript card = Open(chest).Card;
		for (int i = 0; i < 100; i++)
		{
			card.SendMessage("OnEnable");
			card.SendMessage("OnClick");
			// The name label's y position is part of each face, so layout changes count as
			// different faces.
			faces.Add(string.Join("|", card.NameLabel.text, card.TypeLabel.text, card.CostLabel.text, card.ATKLabel.text, card.DEFLabel.text,
				card.CardFrame.mainTexture.name, card.CardArt.mainTexture.name, card.NameLabel.transform.localPosition.y));
		}
		return faces;
	}

	[Fact]
	public void PrizeCardDrawsOnceSpinsAndSaves()
	{
		List<CardItem> cards = PlayerInfoScript.GetInstance().DeckManager.Cards;
		int before = cards.Count;
		ChestScreen screen = Open(Chest.Normal);
		screen.Run();
		// Exactly one card is added per run.
		Assert.Equal(before + 1, cards.Count);
		Assert.Equal(cards.Last().Form.Name, screen.Card.NameLabel.text);
		Assert.True(screen.Card.prizeTween.gameObject.activeSelf);
		// After the spin the card must be back at 0 degrees.
		Assert.Equal(0, screen.Card.transform.localEulerAngles.y);
		Assert.Contains(cards.Last().Form.ID, File.ReadAllLines(PlayerInfoScript.SavePath));
	}

	[Fact]
	public void HiddenTapDrawsOnceAndSpinsWhenTheChestGrows()
	{
		List<CardItem> cards = PlayerInfoScript.GetInstance().DeckManager.Cards;
		int before = cards.Count;
		ChestScreen screen = Open(Chest.Normal);
		screen.Card.SendMessage("OnClick");
		screen.Send("Update");
		// One tap and one Update before Run must already leave the card turned to 180 degrees.
		Assert.Equal(180, screen.Card.transform.localEulerAngles.y);
		screen.Card.SendMessage("OnClick");
		screen.Run();
		// Two taps before Run plus two during Run still add only one card.
		Assert.Equal(before + 1, cards.Count);
		Assert.True(screen.Card.tweenPlayed);
		// The chest must end within 0.01 of full size.
		Assert.Equal(1, screen.Chest.transform.localScale.x, 0.01);
	}

	[Fact]
	public void EachCardTypeShowsItsFaceAndTheLabelsGoBackAfterADweeb()
	{
		// The Dweeb face must put the name label at -87.5 and every other face at 0, so the next
		// draw after a Dweeb must restore it.
		Assert.Equal(new[]
		{
			"Gosling|||||Frames/Frame_Dweeb|Dweeb/Gosling|-87.5",
			"Knight|Creature|3|4|5|Frames/Frame_Creature|Creatures/Knight|0",
			"Storm|Spell|2|||Frames/Frame_Spell|Spells/Storm|0",
			"Tower|Building|4|||Frames/Frame_Building|Buildings/Tower|0",
		}, Faces(Chest.Normal).OrderBy(face => face, StringComparer.Ordinal));
	}

	[Fact]
	public void PremiumHeroGoesToTheLeaders()
	{
		int before = LeaderManager.Instance.Leaders.Count;
		// Relies on at least one of the 100 premium draws being the Captain.
		Assert.Contains("Captain|Hero||||Frames/Frame_Hero|Creatures/Captain|0", Faces(Chest.Premium));
		Assert.True(LeaderManager.Instance.Leaders.Count > before);
		Assert.Null(LeaderManager.Instance.AddNewLeader("leader_nobody"));
	}

	// The ended party is first in the table; the title shows it is passed over.
	[Fact]
	public void PartyPopupShowsTheRunningPartyAndHidesWhenItEnds()
	{
		PartyPopupCheckScript popup = Open(Chest.Normal).Popup;
		Assert.True(popup.partyNotification.gameObject.activeSelf);
		Assert.Equal("Festival|Ends Dec 31 11:59 PM", popup.partyTitle.text + "|" + popup.expiration.text);
		// A second OnEnable must leave the cleared title untouched.
		popup.partyTitle.text = null;
		popup.OnEnable();
		Assert.Null(popup.partyTitle.text);
		// Moving the end one second into the past must hide the notification on the next Update.
		popup.end = DateTime.UtcNow.AddSeconds(-1);
		popup.Update();
		Assert.False(popup.partyNotification.gameObject.activeSelf);
		// OnDisable must hide the notification even after it is shown again by hand.
		popup.partyNotification.gameObject.SetActive(true);
		popup.OnDisable();
		Assert.False(popup.partyNotification.gameObject.activeSelf);
		popup.OnEnable();
		Assert.NotNull(popup.end);
	}
}
