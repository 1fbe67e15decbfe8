using System;
using UnityEngine;

/// <summary>
/// Keeps the invite button of a popup and points it at the invite action.
/// </summary>
public class InviteButtons : MonoBehaviour
{
	public UIButton button;

	public static InviteButtons Generate(GameObject parent, UIButton button, Action invite)
	{
		var inviteButtons = parent.AddComponent<InviteButtons>();
		inviteButtons.button = button;
		inviteButtons.SyncInviteButton(invite);
		return inviteButtons;
	}

	public void SyncInviteButton(Action invite)
	{
		if (button != null)
		{
			EventDelegate.Set(button.onClick, delegate { invite(); });
		}
	}
}
