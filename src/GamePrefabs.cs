using System;
using UnityEngine;

public class GamePrefabs : GamePrefabsAbstract
{
	public static GamePrefabs instance;

	public GameObject[] green;
	public GameObject[] lians;
	public GameObject[] locks;
	public GameObject[] keys;
	public GameObject mummy;
	public GameObject leafs;
	public GameObject rotatePlus1;
	public GameObject outside;
	public GameObject cardDropEffect;

	public GameObject goldEditor;
	public GameObject blueEditor;

	public Sprite GetCard(ValueKind value, int color, bool gold, bool blue)
	{
		throw new NotImplementedException();
	}
}
