/// <summary>
/// Seven gift types, from LIFE at zero to MESSAGE.
/// </summary>
public enum GiftType
{
	LIFE,
	GIFT,
	ACCEPT,
	REJECT,
	UNLOCK,
	UNLOCK_ACCEPTED,
	MESSAGE
}
