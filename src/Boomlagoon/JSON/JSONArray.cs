/*
 * An ordered list of JSON values that enumerates them in insertion order and prints them
 * comma-joined inside square brackets.
 */
using System.Collections;
using System.Collections.Generic;

namespace Boomlagoon.JSON
{
	public class JSONArray : IEnumerable<JSONValue>
	{
		internal readonly List<JSONValue> values = new List<JSONValue>();

		public void Add(JSONValue value)
		{
			values.Add(value);
		}

		public IEnumerator<JSONValue> GetEnumerator()
		{
			return values.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}

		public override string ToString()
		{
			// Each element prints through JSONValue.ToString, so nested objects and arrays come
			// out as JSON text.
			return "[" + string.Join(",", values) + "]";
		}
	}
}
