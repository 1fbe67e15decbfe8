/*
 * Moves a friend's invitation time between JSON and object form, and SerializeJson tags the JSON
 * with its type name.
 */
using Boomlagoon.JSON;

/// <summary>
/// When a friend was invited, in DateTime ticks.
/// </summary>
public class FriendInvitation
{
	public long invitedOn;

	public static FriendInvitation DeserializeJson(JSONObject source)
	{
		if (source == null)
		{
			return null;
		}
		return new FriendInvitation { invitedOn = source.GetLong("invitedOn") };
	}

	public JSONObject SerializeJson()
	{
		var target = new JSONObject();
		target.Add("_t", "FriendInvitation");
		// Zero is left out, so an unset time serializes as the type tag alone.
		if (this.invitedOn != 0)
		{
			target.Add("invitedOn", this.invitedOn);
		}
		return target;
	}
}
