/// <summary>
/// Lock colours _1 to _4 sit between None and the _Unused member.
/// </summary>
public enum LockColor 
{
	None,
	_1,
	_2,
	_3,
	_4,
	_Unused,//IMPORTANT
}
