/*
 * Pairs a card value kind with an array of sprites, editable in Unity's inspector.
 */
using System;
using UnityEngine;
[Serializable]
public class ValueColorPrefab
{
	public	ValueKind				value;
	public	Sprite[]				prefabs;
}
