using UnityEngine;

namespace AnimationOrTween
{
	/// <summary>
	/// What to do with the collider upon finish playing the animation.
	/// </summary>

	public enum DisableCondition
	{
		/// <summary>
		/// Same signs as Direction; an unset field is DoNotDisable.
		/// </summary>
		DisableAfterReverse = -1,
		DoNotDisable = 0,
		DisableAfterForward = 1,
	}
}
