/// <summary>
/// Monster kinds; None, at zero, is the only member.
/// </summary>
public enum MonsterKind
{
	None,
}
