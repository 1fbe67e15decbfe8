/*
 * Languages after None and All, from English to German, with None at zero.
 */
using System.Security.Cryptography;

public enum Language
{
	None,

	All,
	English,
	Russian,
	Chinese,
	Latvian,
	Spanish,
	Japanese,
	Korean,
	Dutch,
    French,
    German,
}
