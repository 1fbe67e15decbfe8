using Boomlagoon.JSON;

/// <summary>
/// Asks for the stars the server holds for the player's levels; answered by a GetStarsResponse.
/// </summary>
public class GetStarsRequest : AbstractRequest
{
	public override string url
	{
		get { return "stars"; }
	}

	public static GetStarsRequest DeserializeJson(JSONObject json)
	{
		if (json == null)
		{
			return null;
		}
		return new GetStarsRequest();
	}

	public static AbstractRequest GetGetStarsRequest()
	{
		return Server.WrapRequest(new GetStarsRequest());
	}

	public override string Serialize()
	{
		var target = new JSONObject();
		target.Add("_t", "GetStarsRequest");
		return target.ToString();
	}
}
