/// <summary>
/// Race kinds; None, at zero, is the only member.
/// </summary>
public enum Race
{
	None,
}
