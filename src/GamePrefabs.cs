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

	/// <summary>
	/// A card without its script: the face sprite, a "Shadow" child and Animate.
	/// </summary>
	public GameObject card;
	public GameObject highlight;
	/// <summary>
	/// Card faces named as GetCard names them.
	/// </summary>
	public Sprite[] cards;

	protected override void Awake()
	{
		base.Awake();
		instance = this;
	}

	/// <summary>
	/// Gold and blue cards have one face per value, e.g. "_7Gold"; other cards one per value and
	/// colour, e.g. "_7_2".
	/// </summary>
	public Sprite GetCard(ValueKind value, int color, bool gold, bool blue)
	{
		string name = value + (gold ? "Gold" : blue ? "Blue" : "_" + color);
		return Array.Find(cards, sprite => sprite.name == name);
	}

	public T CreateCard<T>(GameObject parent) where T : CardObject
	{
		return NGUITools.AddChild(parent, card).AddComponent<T>();
	}
}
