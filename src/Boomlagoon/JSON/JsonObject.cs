using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Boomlagoon.JSON
{
	public class JsonObject : IEnumerable<KeyValuePair<string, JSONValue>>
	{
		public void Add(string key, JSONValue value)
		{
			throw new NotImplementedException();
		}

		public JSONArray GetArray(string key)
		{
			throw new NotImplementedException();
		}

		public bool GetBoolean(string key)
		{
			throw new NotImplementedException();
		}

		public long GetLong(string key)
		{
			throw new NotImplementedException();
		}

		public JsonObject GetObject(string key)
		{
			throw new NotImplementedException();
		}

		public string GetString(string key)
		{
			throw new NotImplementedException();
		}

		public Vector3 GetVector3(string key)
		{
			throw new NotImplementedException();
		}

		public static JsonObject Parse(string jsonString)
		{
			throw new NotImplementedException();
		}

		public IEnumerator<KeyValuePair<string, JSONValue>> GetEnumerator()
		{
			throw new NotImplementedException();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}
}
