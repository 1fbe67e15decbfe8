/*
 * Base of the game's popups. StartAnimation runs ManualAwake once, activates the object, adds it
 * to the shared shownPopups list, runs ManualStart once, then AfterStartAnimation on every show.
 * Close runs BeforeClose, deactivates the object, removes it from the list and then calls onClose.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class IngamePopup : MonoBehaviour
{
	public Action onClose;
	public List<UIPanel> panels = new List<UIPanel>();

	internal static readonly List<IngamePopup> shownPopups = new List<IngamePopup>();

	private bool manualAwakeDone;
	private bool manualStartDone;

	public static bool PopupsShown()
	{
		// Drops destroyed or deactivated popups first, so one hidden without Close no longer
		// counts as shown.
		shownPopups.RemoveAll(popup => popup == null || !popup.gameObject.activeSelf);
		return shownPopups.Count > 0;
	}

	public void StartAnimation()
	{
		if (!manualAwakeDone)
		{
			manualAwakeDone = true;
			ManualAwake();
		}
		NGUITools.SetActiveSelf(gameObject, true);
		if (!shownPopups.Contains(this))
		{
			shownPopups.Add(this);
		}
		if (!manualStartDone)
		{
			manualStartDone = true;
			ManualStart();
		}
		AfterStartAnimation();
	}

	public void Close()
	{
		BeforeClose();
		NGUITools.SetActiveSelf(gameObject, false);
		shownPopups.Remove(this);
		if (onClose != null)
		{
			onClose();
		}
	}

	public void Cancel()
	{
		Close();
	}

	protected virtual void ManualAwake()
	{
	}

	protected virtual void ManualStart()
	{
	}

	protected virtual void AfterStartAnimation()
	{
	}

	protected virtual void BeforeClose()
	{
	}
}
