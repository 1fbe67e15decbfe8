using System;
using UnityEngine;

public class LevelRequirementsButtonStars : MonoBehaviour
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
