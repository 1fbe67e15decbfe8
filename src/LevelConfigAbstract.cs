using System;

public class LevelConfigAbstract
{
	public Campaign Campaign;
	public int Index;
	public int IndexTotal;
	public LevelRequirements requirements = new LevelRequirements();

	public int GetNeededScoreFor(int stars)
	{
		throw new NotImplementedException();
	}
}
