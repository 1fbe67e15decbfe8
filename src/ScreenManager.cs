using System;

public class ScreenManager
{
	public event OnScreenSizeChange onScreenSizeChanged;

	public void ResizeScreen()
	{
		throw new NotImplementedException();
	}
}
