// The start: plays the engine and the scene of the chest-opening screen.
using System;
using System.Reflection;
using UnityEngine;

// The scene: every widget field gets a new widget.
public class ChestScreen
{
	/// <summary>
	/// Field initializers run before the constructor body, so all three widgets and their widget
	/// fields already exist when the constructor wires them together.
	/// </summary>
	public ChooseGooseCardScript Card = Make<ChooseGooseCardScript>();
	public OpenedChestScript Chest = Make<OpenedChestScript>();
	public PartyPopupCheckScript Popup = Make<PartyPopupCheckScript>();

	public ChestScreen()
	{
		// A fixed step of 1/60 s makes each Update advance time by the same amount.
		Time.deltaTime = 1 / 60f;
		Chest.ChooseGooseCard = Card;
		// The chest starts at scale zero, and Run waits for Update calls to grow it past 0.99.
		Chest.transform.localScale = Vector3.zero;
		NGUITools.SetActive(Card.prizeTween.gameObject, false);
		NGUITools.SetActive(Popup.partyNotification.gameObject, false);
		Popup.partyNotification.onFinished = Popup.ToggleTweenCompleted;
		// Every widget gets Awake before any widget gets OnEnable.
		Send("Awake");
		Send("OnEnable");
	}

	/// <summary>
	/// Fills each public field whose type derives from MonoBehaviour with a new instance. It goes
	/// one level deep only, so the new widgets' own fields keep their defaults.
	/// </summary>
	private static T Make<T>() where T : MonoBehaviour, new()
	{
		var script = new T();
		foreach (FieldInfo field in typeof(T).GetFields())
			if (field.FieldType.IsSubclassOf(typeof(MonoBehaviour)))
				field.SetValue(script, Activator.CreateInstance(field.FieldType));
		return script;
	}

	public void Send(string message)
	{
		foreach (MonoBehaviour script in new MonoBehaviour[] { Card, Chest, Popup })
			script.SendMessage(message);
	}

	// Opens the chest, taps the card twice when grown, and runs frames until the spin ends.
	public void Run()
	{
		Chest.Hide = false;
		while (Chest.transform.localScale.x < 0.99f)
			Send("Update");
		Card.SendMessage("OnClick");
		Card.SendMessage("OnClick");
		while (Card.Reveal)
			Send("Update");
	}
}

public static class Program
{
	public static void Main(string[] args)
	{
		// The chest name is matched without regard to case, so "premium" works. A missing or
		// unknown name throws before the screen is built.
		CWGachaController.GetInstance().activeChest = Enum.Parse<CWGachaController.ChestType>(args[0], true);
		var screen = new ChestScreen();
		PartyPopupCheckScript popup = screen.Popup;
		// The party line is read right after construction, before Run sends any Update.
		Console.WriteLine("Party: " + (popup.latest == null ? "none runs" : popup.partyTitle.text + " | " + popup.partyDescription.text + " | " + popup.expiration.text));
		screen.Run();
		ChooseGooseCardScript card = screen.Card;
		Console.WriteLine("Chest scale: " + screen.Chest.transform.localScale.x.ToString("0.00"));
		Console.WriteLine(string.Join(" | ", "Prize: " + card.NameLabel.text, card.TypeLabel.text, card.DescLabel.text,
			"cost " + card.CostLabel.text, "ATK " + card.ATKLabel.text, "DEF " + card.DEFLabel.text));
		Console.WriteLine("Pictures: " + card.CardFrame.mainTexture?.name + " | " + card.CardArt.mainTexture?.name);
		Console.WriteLine("Prize tween shows: " + card.prizeTween.gameObject.activeSelf);
		Console.WriteLine("Saved to: " + PlayerInfoScript.SavePath);
		Console.WriteLine("Party popup shows: " + popup.partyNotification.gameObject.activeSelf);
	}
}
