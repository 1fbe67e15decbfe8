using System;

public static class ConfigPanel
{
	public static void Sync()
	{
		throw new NotImplementedException();
	}
}
