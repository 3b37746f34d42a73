/*
 * Keeps the leader forms from the Leaders table by id, plus the list of leaders the player owns,
 * which AddNewLeader extends.
 */
using System.Collections.Generic;
using System.Linq;

public class LeaderForm
{
	public string ID, Name, SpriteName, FrameSpriteName, Description;
}

public class LeaderItem
{
	public LeaderForm Form;
	public string Description;
}

public class LeaderManager
{
	public static readonly LeaderManager Instance = new LeaderManager();

	public List<LeaderItem> Leaders = new List<LeaderItem>();

	private readonly Dictionary<string, LeaderForm> forms = SQUtils.ReadTable("Leaders").ToDictionary(row => row[0], row => new LeaderForm
	{
		ID = row[0], Name = row[1], SpriteName = row[2], FrameSpriteName = row[3], Description = row[4]
	});

	public LeaderItem AddNewLeader(string id)
	{
		LeaderForm form;
		// An unknown id adds nothing and gives null.
		if (!forms.TryGetValue(id, out form))
			return null;
		var leader = new LeaderItem { Form = form, Description = form.Description };
		// Adding the same id twice puts two separate leaders in the list.
		Leaders.Add(leader);
		return leader;
	}
}
