using System;

public class Timer
{
	public Timer(float duration)
	{
		throw new NotImplementedException();
	}

	public float GetCompletePercent()
	{
		throw new NotImplementedException();
	}

	public bool IsEnded()
	{
		throw new NotImplementedException();
	}
}
