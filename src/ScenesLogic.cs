using System;

public class ScenesLogic
{
	public bool IsSceneLoaded(Scenes scene)
	{
		throw new NotImplementedException();
	}

	public void LoadIncompletedLevel()
	{
		throw new NotImplementedException();
	}

	public void LoadMenu()
	{
		throw new NotImplementedException();
	}
}
