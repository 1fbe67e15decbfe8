using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Parses "key,value" lines; a line with any other comma count, blank lines included, or with a key
/// already read, is logged and skipped.
/// </summary>
public class DictionaryParser : MonoBehaviour
{
	public static Dictionary<string, string> Parse( string text )
	{
		if ( text == null )
		{
			Debug.Log( "Text is null" );
			// Callers must handle null for null text, unlike the empty map returned for a resource
			// with no valid lines.
			return null;
		}

		string[] result = text.Split( new char[] {'\n'} );
		if ( result.Length == 0 ) {
			return null;
		}

		Dictionary<string, string> dict = new Dictionary<string, string>();
		foreach(string s in result)
		{
			string[] values = s.Split(',');
			if ( values.Length == 2 && !dict.ContainsKey( values[0].Trim() ) )
				dict.Add( values[0].Trim(), values[1].Trim() );
			else
				Debug.LogError( "Bad line:" + s );
		}

		Debug.Log( "Parsed dictionary: " + dict.Count );
		return dict;
	}
}
