/*
 * Holds one card's position, value and modifier flags, and converts them to and from JSON with the
 * Boomlagoon parser. Deserialize parses text and passes the object to DeserializeJson, which fills
 * each field by key. Serialize goes the other way through SerializeJson. Enum fields are stored as
 * their names, run through Utils' non-ASCII encoding on write and decoding on read. Boolean and
 * numeric fields are written only when true or non-zero, so their keys are absent from the output
 * whenever they hold false or 0.
 */
using System;
using System.Text;
using UnityEngine;
using Boomlagoon.JSON;
[Serializable]
public class CardConfig
{
	public Vector3							position;
	public ValueKind						value;
	public bool								visible;
	public bool								gold			= false;
	public bool								blue			= false;
	public bool								green			= false;
	public bool								lians			= false;
	public int								liansColor		= 0;
	public bool								mummy			= false;
	public LockColor						locks			= LockColor.None;
	public LockColor						key				= LockColor.None;
	public int								leafs			= 0;
	public int								rotate			= 0;
	public static CardConfig Deserialize(string s)
	{
		return DeserializeJson(Boomlagoon.JSON.JSONObject.Parse(s));
	}
	public static CardConfig DeserializeJson(Boomlagoon.JSON.JSONObject source)
	{
		// A null object gives null rather than an empty config.
		if (source == null)
		{
			return null;
		}
		CardConfig destination = new CardConfig();
		destination.position = source.GetVector3("position");
		// Preset to None, so an empty string or a failed parse leaves the value at None. The cast
		// result is assigned only after Enum.Parse returns, so a throw never leaves a partly set
		// field.
		destination.value = ValueKind.None;
		try
		{
			string stringEnum = Utils.DecodeEncodedNonAsciiCharacters(source.GetString("value"));
			if (stringEnum != string.Empty)
			{
				// This Enum.Parse overload is case-sensitive and accepts a member name or a
				// numeric string; anything else throws into the catch below, which logs it.
				destination.value = (ValueKind)System.Enum.Parse(typeof(ValueKind), stringEnum);
			}
		}
		catch (Exception ex)
		{
			Debug.LogError("Enum parse error " + ex);
		}
		destination.visible = source.GetBoolean("visible");
		destination.gold = source.GetBoolean("gold");
		destination.blue = source.GetBoolean("blue");
		destination.green = source.GetBoolean("green");
		destination.lians = source.GetBoolean("lians");
		// Read as a JSON long and narrowed to int; leafs and rotate below are narrowed the same
		// way.
		destination.liansColor = (int)source.GetLong("liansColor");
		destination.mummy = source.GetBoolean("mummy");
		destination.locks = LockColor.None;
		try
		{
			string stringEnum = Utils.DecodeEncodedNonAsciiCharacters(source.GetString("locks"));
			if (stringEnum != string.Empty)
			{
				destination.locks = (LockColor)System.Enum.Parse(typeof(LockColor), stringEnum);
			}
		}
		catch (Exception ex)
		{
			Debug.LogError("Enum parse error " + ex);
		}
		destination.key = LockColor.None;
		try
		{
			string stringEnum = Utils.DecodeEncodedNonAsciiCharacters(source.GetString("key"));
			if (stringEnum != string.Empty)
			{
				destination.key = (LockColor)System.Enum.Parse(typeof(LockColor), stringEnum);
			}
		}
		catch (Exception ex)
		{
			Debug.LogError("Enum parse error " + ex);
		}
		destination.leafs = (int)source.GetLong("leafs");
		destination.rotate = (int)source.GetLong("rotate");
		return destination;
	}
	public string Serialize()
	{
		return SerializeJson().ToString();
	}
	/// <summary>
	/// Builds the object key by key. The _t tag names the type, though DeserializeJson never reads
	/// it.
	/// </summary>
	public JSONObject SerializeJson()
	{
		JSONObject destination = new JSONObject();
		destination.Add("_t", "CardConfig");
		// A position equal to the zero vector is left out. Otherwise its components are widened to
		// double and written as a three-element array.
		if (position != default(Vector3))
		{
			var arrayPosition = new JSONArray() { (double)position.x, (double)position.y, (double)position.z };
			destination.Add("position", arrayPosition);
		}
		// value, locks and key are always written, even when None, unlike the optional flags.
		destination.Add("value", Utils.EncodeNonAsciiCharacters(value.ToString()));
		if (visible)
		{
			destination.Add("visible", visible);
		}
		if (gold)
		{
			destination.Add("gold", gold);
		}
		if (blue)
		{
			destination.Add("blue", blue);
		}
		if (green)
		{
			destination.Add("green", green);
		}
		if (lians)
		{
			destination.Add("lians", lians);
		}
		if (liansColor != 0)
		{
			destination.Add("liansColor", (long)liansColor);
		}
		if (mummy)
		{
			destination.Add("mummy", mummy);
		}
		destination.Add("locks", Utils.EncodeNonAsciiCharacters(locks.ToString()));
		destination.Add("key", Utils.EncodeNonAsciiCharacters(key.ToString()));
		if (leafs != 0)
		{
			destination.Add("leafs", (long)leafs);
		}
		if (rotate != 0)
		{
			destination.Add("rotate", (long)rotate);
		}
		return destination;
	}
	/// <summary>
	/// Shows only the card value, so a card whose value is None prints "None".
	/// </summary>
	public override string ToString()
	{
		return string.Format("{0}", value);
	}
}
