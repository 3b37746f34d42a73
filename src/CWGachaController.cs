/// <summary>
/// Holds the chosen chest type in one shared instance, which is made eagerly.
/// </summary>
public class CWGachaController
{
	public enum ChestType { Normal, Premium }

	private static readonly CWGachaController instance = new CWGachaController();

	public ChestType activeChest;

	public static CWGachaController GetInstance()
	{
		return instance;
	}
}
