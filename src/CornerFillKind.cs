/*
 * Three corner fill modes, with Default as the zero value.
 */
using System;

public enum CornerFillKind
{
	Default,
	Random,
	Anternation,
}
