/// <summary>
/// Writes a score into a label through a format string such as "{0}".
/// </summary>
public static class ScorePanel
{
	public static void SetScore(UILabel label, int score, string format)
	{
		label.text = string.Format(format, score);
	}
}
