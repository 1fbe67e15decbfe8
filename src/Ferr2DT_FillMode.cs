/// <summary>
/// Terrain fill modes; Closed is the zero and default value.
/// </summary>
public enum Ferr2DT_FillMode
{
	Closed,
	Skirt,
	None,
	InvertedClosed,
	FillOnlyClosed,
	FillOnlySkirt,
}
