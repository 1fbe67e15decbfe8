using System;
using UnityEngine;

public class LevelRequirementsButtonRuby : MonoBehaviour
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
