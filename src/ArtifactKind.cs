/// <summary>
/// Enumerates artifact kinds, with None taking the default zero value.
/// </summary>
public enum ArtifactKind
{
	None,
	Crown,
	DeadlyRuby,
	Ring,
	Ruby,
	RubyRing,
	UltimateRuby,
	UnlockerRuby
}
