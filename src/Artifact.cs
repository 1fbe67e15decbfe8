/*
 * Reads and writes an owned artifact as JSON, with its kind stored by enum name.
 */
using System;
using Boomlagoon.JSON;

/// <summary>
/// An artifact the player owns.
/// </summary>
public class Artifact
{
	public ArtifactKind kind;

	public static Artifact DeserializeJson(JSONObject source)
	{
		if (source == null)
		{
			return null;
		}
		var result = new Artifact();
		string kindName = source.GetString("kind");
		// A missing or empty kind leaves the enum's default value, and an unknown name makes
		// Enum.Parse throw.
		if (!string.IsNullOrEmpty(kindName))
		{
			result.kind = (ArtifactKind)Enum.Parse(typeof(ArtifactKind), kindName);
		}
		return result;
	}

	public JSONObject SerializeJson()
	{
		var target = new JSONObject();
		target.Add("_t", "Artifact");
		target.Add("kind", this.kind.ToString());
		return target;
	}
}
