using System;
using UnityEngine;

public class CampaignMapUnity : MonoBehaviour
{
	public MapVolume mapVolume;
	public GameObject dotPrefab;
	public GameObject linePrefab;

	public Sprite LevelMapDone;
	public Sprite LevelMapLocked;
	public Sprite LevelMapCurrent;
	public Sprite LevelMapRequirements;

	public Sprite RedMapDot;
	public Sprite BlueMapDot;

	public Sprite StarMap0;
	public Sprite StarMap1;
	public Sprite StarMap2;
	public Sprite StarMap3;
	public Sprite StarMap4;

	public static CampaignMapUnity GetInstance()
	{
		throw new NotImplementedException();
	}

	public LevelButtonNew GetPrefab(int index)
	{
		throw new NotImplementedException();
	}

	public void OnMouseDown()
	{
		throw new NotImplementedException();
	}

	public void Resize()
	{
		throw new NotImplementedException();
	}

	public void SetCollider()
	{
		throw new NotImplementedException();
	}
}
