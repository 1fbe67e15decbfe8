/// <summary>
/// The title, message and image URL of something to share.
/// </summary>
public class ShareObject
{
	public string title;
	public string message;
	public string imageUrl;
}
