using UnityEngine;

namespace AnimationOrTween
{
    /// <summary>
    /// What to do if the target is disabled.
    /// </summary>

    public enum EnableCondition
	{
		/// <summary>
		/// DoNothing is 0, the value an unset field holds.
		/// </summary>
		DoNothing = 0,
		EnableThenPlay = 1,
		IgnoreDisabledState = 2,
	}
}
