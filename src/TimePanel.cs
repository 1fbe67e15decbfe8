using System;
using UnityEngine;

public class TimePanel : MonoBehaviour
{
	public void Sync()
	{
		throw new NotImplementedException();
	}
}
