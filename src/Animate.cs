using System;
using UnityEngine;

public class Animate : MonoBehaviour
{
	public void StartAnimate()
	{
		throw new NotImplementedException();
	}

	public void StopAnimating()
	{
		throw new NotImplementedException();
	}
}
