/*
 * Internal enum of brush kinds, with None taking the zero value.
 */
using UnityEngine;

internal enum BrushKind
{
	None,
	Gold,
	Visible,
	Blue,
	Green,
	Lians,
	Rotate,
	Mummy,
	Locks,
	Key,
	Leafs,
	Delete,
	MoveAbsolute,
	Move,
	Create,
	Up,
	Down,
}
