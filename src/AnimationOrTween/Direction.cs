using UnityEngine;

namespace AnimationOrTween
{
	/// <summary>
	/// Animation play direction.
	/// </summary>

	public enum Direction
	{
		/// <summary>
		/// Values are signs; an unset Direction is Toggle, 0.
		/// </summary>
		Reverse = -1,
		Toggle = 0,
		Forward = 1,
	}
}
