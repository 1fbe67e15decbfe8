/*
 * Describes one tutorial step: its kind, an action, a spell booster and whether it can be skipped.
 * It converts to and from Boomlagoon JSON in the same way as the other config types. Each of the
 * three enum fields is read by name after Utils decodes it, starts at None, and stays None if the
 * key is empty or does not parse, with the error logged. On write every enum name is emitted,
 * while canSkip is added only when true.
 */
using System;
using System.Text;
using UnityEngine;
using Boomlagoon.JSON;
[Serializable]
public class TutorialStep
{
	public TutorialKind					tutorialKind;
	public TutorialActionKind			action;
	public SpellKind					booster;
	public bool							canSkip;
	public static TutorialStep Deserialize(string s)
	{
		return DeserializeJson(Boomlagoon.JSON.JSONObject.Parse(s));
	}
	public static TutorialStep DeserializeJson(Boomlagoon.JSON.JSONObject source)
	{
		// Null input returns null.
		if (source == null)
		{
			return null;
		}
		TutorialStep destination = new TutorialStep();
		destination.tutorialKind = TutorialKind.None;
		try
		{
			string stringEnum = Utils.DecodeEncodedNonAsciiCharacters(source.GetString("tutorialKind"));
			if (stringEnum != string.Empty)
			{
				destination.tutorialKind = (TutorialKind)System.Enum.Parse(typeof(TutorialKind), stringEnum);
			}
		}
		catch (Exception ex)
		{
			Debug.LogError("Enum parse error " + ex);
		}
		destination.action = TutorialActionKind.None;
		try
		{
			string stringEnum = Utils.DecodeEncodedNonAsciiCharacters(source.GetString("action"));
			if (stringEnum != string.Empty)
			{
				destination.action = (TutorialActionKind)System.Enum.Parse(typeof(TutorialActionKind), stringEnum);
			}
		}
		catch (Exception ex)
		{
			Debug.LogError("Enum parse error " + ex);
		}
		// Each enum is parsed in its own try block, so one bad name does not stop the others from
		// loading.
		destination.booster = SpellKind.None;
		try
		{
			string stringEnum = Utils.DecodeEncodedNonAsciiCharacters(source.GetString("booster"));
			if (stringEnum != string.Empty)
			{
				destination.booster = (SpellKind)System.Enum.Parse(typeof(SpellKind), stringEnum);
			}
		}
		catch (Exception ex)
		{
			Debug.LogError("Enum parse error " + ex);
		}
		destination.canSkip = source.GetBoolean("canSkip");
		return destination;
	}
	public string Serialize()
	{
		return SerializeJson().ToString();
	}
	public JSONObject SerializeJson()
	{
		JSONObject destination = new JSONObject();
		// The _t tag is written to mark the type but is not read back by DeserializeJson.
		destination.Add("_t", "TutorialStep");
		destination.Add("tutorialKind", Utils.EncodeNonAsciiCharacters(tutorialKind.ToString()));
		destination.Add("action", Utils.EncodeNonAsciiCharacters(action.ToString()));
		destination.Add("booster", Utils.EncodeNonAsciiCharacters(booster.ToString()));
		if (canSkip)
		{
			destination.Add("canSkip", canSkip);
		}
		return destination;
	}
}
