// Stand-in for Unity's standard-assets water: only the members the game calls.
using System;
using UnityEngine;

public class WaterBase : MonoBehaviour
{
	public void WaterTileBeingRendered(Transform tr, Camera currentCam)
	{
		throw new NotImplementedException();
	}
}
