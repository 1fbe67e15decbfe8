using System;

public static class ScorePanel
{
	public static void SetScore(UILabel label, int score, string format)
	{
		throw new NotImplementedException();
	}
}
