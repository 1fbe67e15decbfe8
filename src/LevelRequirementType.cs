/// <summary>
/// Level requirement types, from Or and And to Artifact, with None at zero.
/// </summary>
public enum LevelRequirementType
{
	None,
	Or,
	And,
	Vip,
	Friends,
	Time,
	Keys,
	Ruby,
	Stars,
	Artifact,
}
