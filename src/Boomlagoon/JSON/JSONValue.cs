/*
 * A tagged JSON value: Type says which field holds the content. Implicit conversions from string,
 * double, long, bool, object and array set the matching type. Number and Long read across the
 * three numeric fields, and ToString writes each type back as JSON text in the invariant culture.
 */
using System.Globalization;
using System.Text;

namespace Boomlagoon.JSON
{
	public class JSONValue
	{
		internal double number;
		internal long integer;
		internal ulong unsigned;

		public JSONValue(JSONObject obj)
		{
			// A null object becomes a JSON null rather than an object with no pairs.
			Type = obj == null ? JSONValueType.Null : JSONValueType.Object;
			Obj = obj;
		}

		internal JSONValue(JSONValueType type)
		{
			Type = type;
		}

		public JSONValueType Type { get; private set; }

		public string Str { get; internal set; }

		public bool Boolean { get; internal set; }

		public JSONObject Obj { get; internal set; }

		public JSONArray Array { get; internal set; }

		public double Number
		{
			// Non-numeric types fall through to the unset number field and read as 0.
			get { return Type == JSONValueType.Long ? integer : Type == JSONValueType.Ulong ? unsigned : number; }
		}

		public long Long
		{
			get { return Type == JSONValueType.Long ? integer : Type == JSONValueType.Ulong ? (long)unsigned : (long)number; }
		}

		public static implicit operator JSONValue(string str)
		{
			// A null string, like a null array below, becomes a JSON null value.
			return str == null ? new JSONValue(JSONValueType.Null) : new JSONValue(JSONValueType.String) { Str = str };
		}

		public static implicit operator JSONValue(double number)
		{
			return new JSONValue(JSONValueType.Number) { number = number };
		}

		public static implicit operator JSONValue(long number)
		{
			return new JSONValue(JSONValueType.Long) { integer = number };
		}

		public static implicit operator JSONValue(bool boolean)
		{
			return new JSONValue(JSONValueType.Boolean) { Boolean = boolean };
		}

		public static implicit operator JSONValue(JSONObject obj)
		{
			return new JSONValue(obj);
		}

		public static implicit operator JSONValue(JSONArray array)
		{
			return array == null ? new JSONValue(JSONValueType.Null) : new JSONValue(JSONValueType.Array) { Array = array };
		}

		public override string ToString()
		{
			switch (Type)
			{
			case JSONValueType.String:
				return Quote(Str);
			case JSONValueType.Number:
				// The R format writes enough digits that parsing the text gives back the same
				// double; for example, 0.1 prints as 0.1.
				return number.ToString("R", CultureInfo.InvariantCulture);
			case JSONValueType.Long:
				return integer.ToString(CultureInfo.InvariantCulture);
			case JSONValueType.Ulong:
				return unsigned.ToString(CultureInfo.InvariantCulture);
			case JSONValueType.Object:
				return Obj.ToString();
			case JSONValueType.Array:
				return Array.ToString();
			case JSONValueType.Boolean:
				return Boolean ? "true" : "false";
			default:
				// Null values, and any type not listed above, print as null.
				return "null";
			}
		}

		internal static string Quote(string s)
		{
			var builder = new StringBuilder("\"");
			foreach (char c in s)
			{
				switch (c)
				{
				case '"': builder.Append("\\\""); break;
				case '\\': builder.Append("\\\\"); break;
				case '\n': builder.Append("\\n"); break;
				case '\r': builder.Append("\\r"); break;
				case '\t': builder.Append("\\t"); break;
				case '\b': builder.Append("\\b"); break;
				case '\f': builder.Append("\\f"); break;
				default:
					if (c < ' ')
						builder.Append("\\u").Append(((int)c).ToString("x4"));
					else
						builder.Append(c);
					break;
				}
			}
			return builder.Append('"').ToString();
		}
	}
}
