using System;
using UnityEngine;

/// <summary>
/// A button of LevelUnlockPopup for one kind of requirement: shown only when the level sets that
/// requirement, with what the player has and needs; a tap takes the button's action. onAction
/// closes the unlock popup, onClose goes to the popup the action opens.
/// </summary>
public abstract class LevelRequirementsButton : MonoBehaviour
{
	public UILabel label;
	public UIButton button;

	protected Action onAction;
	protected Action onClose;
	protected LevelConfigAbstract level;

	public void SetActions(Action onAction, Action onClose)
	{
		this.onAction = onAction;
		this.onClose = onClose;
	}

	public void Sync(LevelConfigAbstract level)
	{
		this.level = level;
		bool shown = IsSet(level.requirements);
		NGUITools.SetActiveSelf(gameObject, shown);
		if (shown)
		{
			label.text = GetText(level.requirements);
			EventDelegate.Set(button.onClick, Act);
		}
	}

	protected abstract bool IsSet(LevelRequirements requirements);

	protected abstract string GetText(LevelRequirements requirements);

	protected abstract void Act();
}
