/*
 * Request types for the server's push registration endpoints. Each CreateRequest returns null when
 * no login is present and otherwise wraps the request through Server.
 */
using UnityEngine;

#region Requests

public class RegisterGCMRequest : AbstractRequest
{
	public string clientId;

	public RegisterGCMRequest( string clientId )
	{
		this.clientId = clientId;
	}

	public override string url
	{
		// The id is appended as a query parameter: clientId "abc" gives
		// "gcm/register?clientId=abc".
		get { return "gcm/register?clientId=" + clientId; }
	}

	public static AbstractRequest CreateRequest( string clientId )
	{
		if ( Auth.currentAuth == null )
			return null;

		return Server.WrapRequest( new RegisterGCMRequest( clientId ) );
	}
}

public class UnregisterGCMRequest : AbstractRequest
{
	public UnregisterGCMRequest()
	{
	}

	public override string url
	{
		get { return "gcm/unregister"; }
	}

	public static AbstractRequest CreateRequest()
	{
		if ( Auth.currentAuth == null )
			return null;

		return Server.WrapRequest( new UnregisterGCMRequest() );
	}
}
#endregion Requests
