/*
 * Builds and reads the JSON body of a request that is posted to the auth url.
 */
using Boomlagoon.JSON;

/// <summary>
/// Asks for a login token: for the device, or for a login (email) with its password.
/// </summary>
public class AuthRequest : AbstractRequest
{
	public string deviceId;
	public string partner;
	public string email;
	public string password;

	public override string url
	{
		get { return "auth"; }
	}

	public static AuthRequest DeserializeJson(JSONObject source)
	{
		if (source == null)
		{
			return null;
		}
		return new AuthRequest
		{
			deviceId = source.GetString("deviceId"),
			partner = source.GetString("partner"),
			email = source.GetString("email"),
			password = source.GetString("password")
		};
	}

	public override string Serialize()
	{
		return SerializeJson().ToString();
	}

	public JSONObject SerializeJson()
	{
		var target = new JSONObject();
		// _t names the type, the same way Artifact's JSON does.
		target.Add("_t", "AuthRequest");
		// Null fields are left out of the JSON, and DeserializeJson reads them back as null.
		if (this.deviceId != null)
		{
			target.Add("deviceId", this.deviceId);
		}
		if (this.partner != null)
		{
			target.Add("partner", this.partner);
		}
		// Email and password go together: a null or empty email drops both, even when a password
		// is set.
		if (!string.IsNullOrEmpty(this.email))
		{
			target.Add("email", this.email);
			target.Add("password", this.password);
		}
		return target;
	}
}
