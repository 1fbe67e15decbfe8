using System;
using System.Collections;
using System.Collections.Generic;

namespace Boomlagoon.JSON
{
	public class JSONArray : IEnumerable<JSONValue>
	{
		public void Add(JSONValue value)
		{
			throw new NotImplementedException();
		}

		public IEnumerator<JSONValue> GetEnumerator()
		{
			throw new NotImplementedException();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}
}
