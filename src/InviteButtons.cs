using System;
using UnityEngine;

public class InviteButtons : MonoBehaviour
{
	public static InviteButtons Generate(GameObject parent, UIButton button, Action invite)
	{
		throw new NotImplementedException();
	}

	public void SyncInviteButton(Action invite)
	{
		throw new NotImplementedException();
	}
}
