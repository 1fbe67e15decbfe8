/// <summary>
/// Card suits, with None taking the default zero value.
/// </summary>
public enum ColorKind
{
	None,
	Spades,
	Hearts,
	Diamonds,
	Clubs,
}
