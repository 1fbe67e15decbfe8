using System;
using UnityEngine;

public class TextLabel : MonoBehaviour
{
	public void SetText(int value)
	{
		throw new NotImplementedException();
	}
}
