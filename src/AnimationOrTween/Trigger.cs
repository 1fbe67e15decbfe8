/*
 * Names fourteen input events; the True and False members pair up with hover, press, activate and
 * select.
 */
using UnityEngine;

namespace AnimationOrTween
{
	/// <summary>
	/// Possible play triggers.
	/// </summary>

	public enum Trigger
	{
		OnClick,
		OnHover,
		OnPress,
		OnHoverTrue,
		OnHoverFalse,
		OnPressTrue,
		OnPressFalse,
		OnActivate,
		OnActivateTrue,
		OnActivateFalse,
		OnDoubleClick,
		OnSelect,
		OnSelectTrue,
		OnSelectFalse,
	}
}
