/// <summary>
/// Card values: _2 to _10 equal their numbers, and Joker is 15.
/// </summary>
public enum ValueKind
{
	None,
	_2 = 2,
	_3,
	_4,
	_5,
	_6,
	_7,
	_8,
	_9,
	_10,
	Jack,
	Queen,
	King,
	Ace,
	Joker
}
