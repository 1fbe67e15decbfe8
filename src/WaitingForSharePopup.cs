public class WaitingForSharePopup : IngamePopup
{
	public static WaitingForSharePopup popup;
}
