using UnityEngine;

public class OpenedChestScript : MonoBehaviour {

	public ChooseGooseCardScript ChooseGooseCard;
	public bool Hide = true;

	// Update is called once per frame
	void Update () 
	{
		// While hidden, the card is held face down and its spin stopped every frame, even if it
		// was tapped.
		if (Hide)
		{
			ChooseGooseCard.transform.localEulerAngles = new Vector3(0,180,0);
			ChooseGooseCard.Reveal = false;
		}
		else
		{
			// Grows the opened chest toward full size, moving a tenth of the way scaled by frame
			// time.
			transform.localScale = Vector3.Lerp(transform.localScale, new Vector3(1f,1f,1f), Time.deltaTime*10);
		}
	}
}
