/*
 * Draws one gacha prize when the face-down card is tapped, records it for the player and shows it
 * on the card while the card spins. A tap picks from the premium or normal pool according to the
 * active chest. Ids starting with "leader_" become a new leader and anything else becomes a deck
 * card, and either result fills the labels and textures. Update then eases the spin toward ten
 * full turns, plays the prize tween and saves once near the end, and settles the card flat.
 * OnEnable resets the spin state and restores the label positions that Awake captured, so each
 * enable allows one more draw.
 */
using UnityEngine;

public class ChooseGooseCardScript : MonoBehaviour
{
	private CardItem CardData;
	public bool Reveal;
	public UITexture CardFrame;
	public UITexture CardArt;
	public UILabel NameLabel;
	public UILabel DescLabel;
	public UILabel TypeLabel;
	public UILabel CostLabel;
	public UILabel ATKLabel;
	public UILabel DEFLabel;
	public float Rotation;
	public bool Premium;
	public TweenTransform prizeTween;
	public bool tweenPlayed;
	private Vector3 namePosition;
	private Vector3 descPosition;

	/// <summary>
	/// Keeps the label positions from the prefab so OnEnable can put them back after a Dweeb card
	/// moves them.
	/// </summary>
	void Awake()
	{
		namePosition = NameLabel.transform.localPosition;
		descPosition = DescLabel.transform.localPosition;
	}

	void OnEnable()
	{
		Reveal = false;
		Rotation = 0;
		tweenPlayed = false;
		NameLabel.transform.localPosition = namePosition;
		DescLabel.transform.localPosition = descPosition;
		// A Y angle of 180 shows the card's back until it is tapped.
		transform.localEulerAngles = new Vector3(0,180,0);
	}

	void OnClick()
	{
		// tweenPlayed stays true after a spin until the next OnEnable, so a second tap after the
		// spin ends draws nothing.
		if (Reveal || tweenPlayed)
			return;

		Reveal = true;
		var gachaManager = GachaManager.Instance;
		var controller = CWGachaController.GetInstance();
		var playerInfo = PlayerInfoScript.GetInstance();

		bool isPremiumChest = controller.activeChest == CWGachaController.ChestType.Premium;
		string cardId = isPremiumChest ? gachaManager.PickPremium() : gachaManager.PickNormal();

		if(SQUtils.StartsWith(cardId, "leader_"))
		{
			// When no leader comes back, the labels keep their earlier content, but Reveal is
			// already set, so the card still spins.
			LeaderItem leader = LeaderManager.Instance.AddNewLeader(cardId);
			if (leader != null)
			{
				UpdateLeader(leader);
			}
		}
		else
		{
			CardForm card = CardDataManager.Instance.GetCard(cardId);

			CardData = new CardItem(card, 1, true);
			playerInfo.DeckManager.AddCard(CardData);
			UpdateCard();
		}
	}

	public void UpdateLeader(LeaderItem leader)
	{
		NameLabel.text = leader.Form.Name;
		DescLabel.text = leader.Description;
		CardFrame.mainTexture = SLOTResourceManager.GetInstance().LoadResource("Frames/" + leader.Form.FrameSpriteName) as Texture;
		CardArt.mainTexture = SLOTResourceManager.GetInstance().LoadResource("Creatures/" + leader.Form.SpriteName) as Texture;
		TypeLabel.text = LORNETIALocalization.Get("!!HERO");
		CostLabel.text = string.Empty;
		ATKLabel.text = string.Empty;
		DEFLabel.text = string.Empty;
	}

	public void UpdateCard()
	{
		if (CardData != null)
		{
			NameLabel.text = CardData.Form.Name;
			DescLabel.text = CardData.Description;
			// A card type with no case here leaves every label and texture as it was.
			switch (CardData.Form.Type) {
			case CardType.Creature:
				CardFrame.mainTexture = SLOTResourceManager.GetInstance().LoadResource("Frames/" + CardData.Form.FrameSpriteName) as Texture;
				CardArt.mainTexture = SLOTResourceManager.GetInstance().LoadResource("Creatures/" + CardData.Form.SpriteName) as Texture;
				TypeLabel.text = LORNETIALocalization.Get("!!CREATURE");
				CostLabel.text = CardData.Form.Cost.ToString();
				ATKLabel.text = CardData.ATK.ToString();
				DEFLabel.text = CardData.DEF.ToString();
				break;
			case CardType.Building:
				CardFrame.mainTexture = SLOTResourceManager.GetInstance().LoadResource("Frames/" + CardData.Form.FrameSpriteName) as Texture;
				CardArt.mainTexture = SLOTResourceManager.GetInstance().LoadResource("Buildings/" + CardData.Form.SpriteName) as Texture;
				TypeLabel.text = LORNETIALocalization.Get("!!BUILDING");
				CostLabel.text = CardData.Form.Cost.ToString();
				ATKLabel.text = string.Empty;
				DEFLabel.text = string.Empty;
				break;
			case CardType.Spell:
				CardFrame.mainTexture = SLOTResourceManager.GetInstance().LoadResource("Frames/" + CardData.Form.FrameSpriteName) as Texture;
				CardArt.mainTexture = SLOTResourceManager.GetInstance().LoadResource("Spells/" + CardData.Form.SpriteName) as Texture;
				TypeLabel.text = LORNETIALocalization.Get("!!SPELL");
				CostLabel.text = CardData.Form.Cost.ToString();
				ATKLabel.text = string.Empty;
				DEFLabel.text = string.Empty;
				break;
			// Uses one fixed frame instead of the form's frame and shows no type, cost or stats.
			case CardType.Dweeb:
				CardFrame.mainTexture = SLOTResourceManager.GetInstance().LoadResource("Frames/Frame_Dweeb") as Texture;
				CardArt.mainTexture = SLOTResourceManager.GetInstance().LoadResource("Dweeb/" + CardData.Form.SpriteName) as Texture;
				TypeLabel.text = string.Empty;
				CostLabel.text = string.Empty;
				ATKLabel.text = string.Empty;
				DEFLabel.text = string.Empty;

				// OnEnable puts these labels back for the next card.
				NameLabel.transform.localPosition = new Vector3(0,-87.5f,0);
				DescLabel.transform.localPosition = new Vector3(0,-133.5f,0);
				break;
			}
		}
	}
	void Update()
	{
		if (Reveal)
		{
			// Eases toward 3600 degrees, covering a share of 2·deltaTime of the remaining gap each
			// frame; at 60 fps the first frame moves from 0 to about 120. Lerp clamps that share
			// at 1, so a frame of 0.5 s or longer jumps straight to 3600.
			Rotation = Mathf.Lerp(Rotation, 3600, Time.deltaTime*2);
			transform.localEulerAngles = new Vector3(transform.localEulerAngles.x, Rotation, transform.localEulerAngles.z);
			// 3510 is one quarter turn before the end. tweenPlayed keeps the tween and the save to
			// a single time per spin, and the save comes after OnClick has added the prize.
			if (Rotation > 3510 && !tweenPlayed)
			{
				NGUITools.SetActive(prizeTween.gameObject,true);
				prizeTween.Play(true);
				prizeTween.Reset();
				tweenPlayed = true;

				// save here to record new unlocks
				PlayerInfoScript.GetInstance().Save(null);
			}
			// The ease only approaches 3600 and may never reach it, so this cutoff ends the spin.
			// Zero is the same facing as 3600.
			if (Rotation > 3590)
			{
				Reveal = false;
				transform.localEulerAngles = Vector3.zero;
			}
		}
	}
}
