using System;
using UnityEngine;

public class LevelButtonNew : MonoBehaviour
{
	public Campaign campaign;
	public int levelIndex;
	public int subLevelIndex;
	public GameObject currentGameObject;
	public GameObject textureOnActive;
	public GameObject textureOnCompleted;

	public LevelConfigAbstract currentLevel;

	internal virtual void SetLevelIndex(int index)
	{
		throw new NotImplementedException();
	}

	public void ResetLevelIndex()
	{
		throw new NotImplementedException();
	}

	public LevelButtonNew GetPrevLevelButtonIndex()
	{
		throw new NotImplementedException();
	}
}
