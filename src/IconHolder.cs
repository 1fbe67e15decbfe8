/*
 * Icon size options and the set of icon identifiers, with VIP first.
 */
using UnityEngine;

public enum IconSize 
{
	Normal,
	Big,
	Small,
	Font
}

public enum Icons 
{
	VIP,
	Life,
	AddLife,
	Gold,
	Ruby,
	Gift,
	Key,
	Time,
	LifeBroken,
	LifeUnlimited,
	Star,
	Mail,
	Accept,
	Reject,
	Warning
}
