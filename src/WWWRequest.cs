/// <summary>
/// Holds the HTTP.Request that WWWRequestEncoder builds and whose answer it decodes.
/// </summary>
public class WWWRequest
{
	public HTTP.Request www;
}
