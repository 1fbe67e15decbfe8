/// <summary>
/// Sale placement zones WIN, LOSE and LIFE, with WIN at zero.
/// </summary>
public enum SpecialSaleZone
{
	WIN,
	LOSE,
	LIFE
}
