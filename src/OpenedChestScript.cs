using UnityEngine;

public class OpenedChestScript : MonoBehaviour {

	public ChooseGooseCardScript ChooseGooseCard;
	public bool Hide = true;

	// Update is called once per frame
	void Update () 
	{
		// While hidden, the card is turned face down and its spin kept at the start every frame; a
		// tap made now spins once the chest shows.
		if (Hide)
		{
			ChooseGooseCard.transform.localEulerAngles = new Vector3(0,180,0);
			ChooseGooseCard.Rotation = 0;
		}
		else
		{
			// Grows the opened chest toward full size, moving a tenth of the way scaled by frame
			// time.
			transform.localScale = Vector3.Lerp(transform.localScale, Vector3.one, Time.deltaTime*10);
		}
	}
}
