/// <summary>
/// One level requirement, its kind and amount, as ProgressLogic.GetRequirements builds it.
/// </summary>
public class Requirement
{
	public LevelRequirementType type;
	public int value;

	public Requirement(LevelRequirementType type, int value)
	{
		this.type = type;
		this.value = value;
	}
}
