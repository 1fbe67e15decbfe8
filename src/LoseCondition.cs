/*
 * Lose condition kinds None, Moves and Time, with None as zero.
 */
using UnityEngine;

public enum LoseCondition
{
	None,
	Moves,
	Time,
}
