/// <summary>
/// In-game popup whose ManualAwake stores the latest woken instance in the static popup field.
/// </summary>
public class WaitingForSharePopup : IngamePopup
{
	public static WaitingForSharePopup popup;

	protected override void ManualAwake()
	{
		popup = this;
	}
}
