using System;

namespace Boomlagoon.JSON
{
	public class JSONValue
	{
		public JSONValue(JsonObject obj)
		{
			Obj = obj;
		}

		public JsonObject Obj { get; private set; }

		public long Long { get; private set; }

		public static implicit operator JSONValue(string str)
		{
			throw new NotImplementedException();
		}

		public static implicit operator JSONValue(double number)
		{
			throw new NotImplementedException();
		}

		public static implicit operator JSONValue(long number)
		{
			throw new NotImplementedException();
		}

		public static implicit operator JSONValue(bool boolean)
		{
			throw new NotImplementedException();
		}

		public static implicit operator JSONValue(JsonObject obj)
		{
			throw new NotImplementedException();
		}

		public static implicit operator JSONValue(JSONArray array)
		{
			throw new NotImplementedException();
		}
	}
}
