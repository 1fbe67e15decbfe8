using System;
using UnityEngine;

public class EditorSolitaire : MonoBehaviour
{
	internal BrushKind brush;
	public ValueKind createValue;

	public void CreateDeckCard(ValueKind value, int index)
	{
		throw new NotImplementedException();
	}

	public void OnCardDrag(EditorCard card)
	{
		throw new NotImplementedException();
	}

	public void OnCardSelected(EditorCard card)
	{
		throw new NotImplementedException();
	}
}
