using UnityEngine;

/// <summary>
/// Returns the three got-star audio clips, numbered one to three.
/// </summary>
public interface ISoundFxManager
{
	AudioClip GetGotStar1();
	AudioClip GetGotStar2();
	AudioClip GetGotStar3();
}
