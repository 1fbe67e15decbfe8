/*
 * Five JSON value kinds, with String as the zero value.
 */
using System;

public enum Ferr_JSONType
{
	String,
	Number,
	Object,
	Array,
	Bool,
}
