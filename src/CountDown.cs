using System;
using UnityEngine;

public class CountDown : MonoBehaviour
{
	public Action action;

	public void SetSyncAction(Action syncAction)
	{
		throw new NotImplementedException();
	}

	public void SetTimer(float seconds)
	{
		throw new NotImplementedException();
	}
}
