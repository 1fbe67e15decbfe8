using System;

public static class IconsHelper
{
	public static string Get(Icons icon, IconSize size)
	{
		throw new NotImplementedException();
	}
}
