using System;
using UnityEngine;

public class AllLevels : MonoBehaviour
{
	public static AllLevels instance;

	public void OnConnectedToServer()
	{
		throw new NotImplementedException();
	}
}
