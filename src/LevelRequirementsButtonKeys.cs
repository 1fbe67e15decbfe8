using System;
using UnityEngine;

public class LevelRequirementsButtonKeys : MonoBehaviour
{
	public void SetActions(Action onAction, Action onClose)
	{
		throw new NotImplementedException();
	}

	public void Sync(LevelConfigAbstract level)
	{
		throw new NotImplementedException();
	}
}
