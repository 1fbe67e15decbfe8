public class LevelConfigAbstract
{
	public Campaign Campaign;
	public int Index;
	public int IndexTotal;
	public LevelRequirements requirements = new LevelRequirements();
	/// <summary>
	/// The scores needed for one, two and three stars.
	/// </summary>
	public int[] starScores = new int[3];

	public int GetNeededScoreFor(int stars)
	{
		return starScores[stars - 1];
	}
}
