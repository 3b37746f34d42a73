/// <summary>
/// Makes a player's card from a form by copying its ATK, DEF and description.
/// </summary>
public class CardItem
{
	public CardForm Form;
	public int ATK;
	public int DEF;
	public string Description;

	public CardItem(CardForm form, int level, bool isNew)
	{
		Form = form;
		ATK = form.ATK;
		DEF = form.DEF;
		Description = form.Description;
	}
}
