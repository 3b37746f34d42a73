/*
 * Shows a notice for the current party each time the object is enabled, if the gacha manager
 * reports one. The same info object is not set up twice in a row. Once the party's end time passes
 * in UTC, the tween plays backward, and ToggleTweenCompleted then hides the notice because clear
 * is set. OnDisable resets end and latest so the next enable can show it again.
 */
using UnityEngine;
using System;

public class PartyPopupCheckScript : MonoBehaviour 
{
	public UITweener partyNotification;
	public UILabel partyTitle;
	public UILabel partyDescription;
	public UILabel expiration;

	public DateTime? end;

	public PartyInfo latest;

	private bool clear;

	public void SetupForParty(PartyInfo info)
	{
		if(info != null)
		{
			if(info != latest)
			{
				partyTitle.text = LORNETIALocalization.Get(info.title);
				partyDescription.text = LORNETIALocalization.Get(info.description);
				expiration.text = string.Format(LORNETIALocalization.Get("!!PARTY_EXPIRATION_DATE"), info.end.ToLocalTime().ToString("MMM d h:mm tt"));

				end = info.end;

				clear = false;

				partyNotification.gameObject.SetActive(true);
				partyNotification.Play(true);

				latest = info;
			}
		}
	}

	public void Update()
	{
		if(end != null)
		{
			// A result above zero means the current UTC time is later than end, so the check runs
			// until the party expires and then stops.
			if(DateTime.UtcNow.CompareTo((DateTime)end) > 0)
			{
				end = null;
				clear = true;
				partyNotification.Play(false);
			}
		}
	}

	public void OnEnable()
	{
		GachaManager gachaManager = GachaManager.Instance;
		PartyInfo info = gachaManager.GetCurrentPartyInfo();
		if(info != null)
			SetupForParty(info);
	}

	public void OnDisable()
	{
		end = null;
		latest = null;
		partyNotification.gameObject.SetActive(false);
	}

	public void ToggleTweenCompleted()
	{
		partyNotification.gameObject.SetActive(!clear);
	}
}
