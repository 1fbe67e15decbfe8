/// <summary>
/// ResizeScreen tells each onScreenSizeChanged listener; height starts at 768.
/// </summary>
public class ScreenManager
{
	public event OnScreenSizeChange onScreenSizeChanged;

	public float height = 768f;

	public void ResizeScreen()
	{
		if (onScreenSizeChanged != null)
		{
			onScreenSizeChanged();
		}
	}
}
