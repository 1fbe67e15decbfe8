/// <summary>
/// Map scroll modes: none, a single axis, both axes, or fill.
/// </summary>
public enum MapScrollType
{
	None,
	Horizontal,
	Vertical,
	Both,
	BothVertical,
	Fill,
}
