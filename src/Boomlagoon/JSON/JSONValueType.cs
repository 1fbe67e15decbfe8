/*
 * Names JSON value kinds, keeping Number, Ulong and Long as separate kinds.
 */
namespace Boomlagoon.JSON {
	
	public enum JSONValueType {
		String,
		Number,
		Ulong,
		Long,
		Object,
		Array,
		Boolean,
		Null
	}
}
