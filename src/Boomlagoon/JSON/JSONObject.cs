/*
 * Stores a JSON object's key/value pairs and parses JSON text with a recursive-descent reader.
 * Parse calls ParseValue, which branches on the first non-space character to objects, arrays,
 * strings, the three literal words or ParseNumber. Each helper moves a shared index i past what it
 * consumed. Any malformed input throws FormatException inside, and Parse turns that into null.
 * ToString writes compact JSON with quoted keys.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;

namespace Boomlagoon.JSON
{
	/// <summary>
	/// Pairs keep the order they were added in. A missing key reads as null for strings, objects
	/// and arrays, 0 for numbers, false for booleans and zero for vectors.
	/// </summary>
	public class JSONObject : IEnumerable<KeyValuePair<string, JSONValue>>
	{
		private readonly Dictionary<string, JSONValue> values = new Dictionary<string, JSONValue>();

		public void Add(string key, JSONValue value)
		{
			// The indexer replaces an earlier value instead of throwing, so when parsed text
			// repeats a key, the last value wins.
			values[key] = value;
		}

		public JSONArray GetArray(string key)
		{
			JSONValue value;
			return values.TryGetValue(key, out value) ? value.Array : null;
		}

		public bool GetBoolean(string key)
		{
			JSONValue value;
			// A present key whose value is not a boolean also reads as false, because Boolean is
			// set only by the bool conversion.
			return values.TryGetValue(key, out value) && value.Boolean;
		}

		public long GetLong(string key)
		{
			JSONValue value;
			// Long converts from any numeric type; a string or other non-numeric value reads as 0.
			return values.TryGetValue(key, out value) ? value.Long : 0;
		}

		public JSONObject GetObject(string key)
		{
			JSONValue value;
			return values.TryGetValue(key, out value) ? value.Obj : null;
		}

		public string GetString(string key)
		{
			JSONValue value;
			return values.TryGetValue(key, out value) ? value.Str : null;
		}

		public Vector3 GetVector3(string key)
		{
			JSONArray array = GetArray(key);
			if (array == null)
			{
				return Vector3.zero;
			}
			// The array needs at least three elements, and only the first three are read; for
			// example, [1,2,3,4] gives (1,2,3).
			return new Vector3((float)array.values[0].Number, (float)array.values[1].Number, (float)array.values[2].Number);
		}

		/// <summary>
		/// Null when the text is not one well-formed JSON object.
		/// </summary>
		public static JSONObject Parse(string jsonString)
		{
			if (jsonString == null)
			{
				return null;
			}
			try
			{
				int i = 0;
				JSONValue value = ParseValue(jsonString, ref i);
				// Trailing whitespace is allowed, but any other leftover text, such as the second
				// closing brace in {}}, makes the result null.
				while (i < jsonString.Length && char.IsWhiteSpace(jsonString[i]))
				{
					i++;
				}
				// A top-level array or scalar parses without error but yields null, because only
				// object values carry Obj.
				return i == jsonString.Length ? value.Obj : null;
			}
			catch (FormatException)
			{
				return null;
			}
		}

		public IEnumerator<KeyValuePair<string, JSONValue>> GetEnumerator()
		{
			return values.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}

		public override string ToString()
		{
			return "{" + string.Join(",", values.Select(pair => JSONValue.Quote(pair.Key) + ":" + pair.Value)) + "}";
		}

		private static char Next(string s, ref int i)
		{
			// Skips whitespace and peeks without consuming, so callers advance i themselves.
			// Running out of text throws.
			while (i < s.Length && char.IsWhiteSpace(s[i]))
			{
				i++;
			}
			if (i == s.Length)
			{
				throw new FormatException("Unexpected end of JSON");
			}
			return s[i];
		}

		private static JSONValue ParseValue(string s, ref int i)
		{
			char c = Next(s, ref i);
			if (c == '{')
			{
				var obj = new JSONObject();
				i++;
				if (Next(s, ref i) == '}')
				{
					i++;
					return obj;
				}
				while (true)
				{
					if (Next(s, ref i) != '"')
					{
						throw new FormatException("Key expected at " + i);
					}
					string key = ParseString(s, ref i);
					if (Next(s, ref i) != ':')
					{
						throw new FormatException("Colon expected at " + i);
					}
					i++;
					obj.Add(key, ParseValue(s, ref i));
					// The separator is consumed before it is checked, so on return i points just
					// past the closing brace.
					c = Next(s, ref i);
					i++;
					if (c == '}')
					{
						return obj;
					}
					if (c != ',')
					{
						throw new FormatException("Comma expected at " + i);
					}
				}
			}
			if (c == '[')
			{
				var array = new JSONArray();
				i++;
				if (Next(s, ref i) == ']')
				{
					i++;
					return array;
				}
				while (true)
				{
					array.Add(ParseValue(s, ref i));
					c = Next(s, ref i);
					i++;
					if (c == ']')
					{
						return array;
					}
					if (c != ',')
					{
						throw new FormatException("Comma expected at " + i);
					}
				}
			}
			if (c == '"')
			{
				return ParseString(s, ref i);
			}
			// Literals must match exactly and are case-sensitive; for example, True falls through
			// to ParseNumber and throws there.
			if (Word(s, ref i, "true"))
			{
				return true;
			}
			if (Word(s, ref i, "false"))
			{
				return false;
			}
			if (Word(s, ref i, "null"))
			{
				return new JSONValue(JSONValueType.Null);
			}
			return ParseNumber(s, ref i);
		}

		private static bool Word(string s, ref int i, string word)
		{
			if (string.CompareOrdinal(s, i, word, 0, word.Length) != 0)
			{
				return false;
			}
			i += word.Length;
			return true;
		}

		private static string ParseString(string s, ref int i)
		{
			var builder = new StringBuilder();
			i++;
			while (true)
			{
				char c = Take(s, ref i);
				if (c == '"')
				{
					return builder.ToString();
				}
				if (c != '\\')
				{
					builder.Append(c);
					continue;
				}
				c = Take(s, ref i);
				switch (c)
				{
				case 'n': builder.Append('\n'); break;
				case 'r': builder.Append('\r'); break;
				case 't': builder.Append('\t'); break;
				case 'b': builder.Append('\b'); break;
				case 'f': builder.Append('\f'); break;
				case '"':
				case '\\':
				case '/':
					builder.Append(c);
					break;
				case 'u':
					// Four hex digits must follow, and they are parsed as one UTF-16 code unit.
					// Too few remaining characters, or characters that are not hex, end the parse.
					if (i + 4 > s.Length)
					{
						throw new FormatException("Unexpected end of JSON");
					}
					builder.Append((char)ushort.Parse(s.Substring(i, 4), NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture));
					i += 4;
					break;
				default:
					throw new FormatException("Bad escape at " + i);
				}
			}
		}

		private static char Take(string s, ref int i)
		{
			if (i == s.Length)
			{
				throw new FormatException("Unexpected end of JSON");
			}
			return s[i++];
		}

		private static JSONValue ParseNumber(string s, ref int i)
		{
			int start = i;
			// Takes the longest run of sign, digit, dot and exponent characters, then tries long,
			// ulong and double in that order. For example, 42 becomes a long, 18446744073709551615
			// is too big for long and becomes a ulong, and 1.5e3 becomes a double.
			while (i < s.Length && "+-0123456789.eE".IndexOf(s[i]) >= 0)
			{
				i++;
			}
			string text = s.Substring(start, i - start);
			long integer;
			ulong unsigned;
			double number;
			if (long.TryParse(text, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out integer))
			{
				return integer;
			}
			if (ulong.TryParse(text, NumberStyles.None, CultureInfo.InvariantCulture, out unsigned))
			{
				return new JSONValue(JSONValueType.Ulong) { unsigned = unsigned };
			}
			if (double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
			{
				return number;
			}
			// An empty run, as with the word nul, or a run that no type accepts, such as 1-2,
			// throws and ends the parse.
			throw new FormatException("Bad JSON value at " + start);
		}
	}
}
