/// <summary>
/// Widget states from Normal through Disabled, Active and Passive, with Normal at zero.
/// </summary>
public enum WidgetState
{
	Normal,
	Hover,
	Pressed,
	Disabled,
	Active,
	Passive
}
