using System;
using System.Collections.Generic;
using UnityEngine;

public class IngamePopup : MonoBehaviour
{
	public Action onClose;
	public List<UIPanel> panels = new List<UIPanel>();

	public static bool PopupsShown()
	{
		throw new NotImplementedException();
	}

	public void StartAnimation()
	{
		throw new NotImplementedException();
	}

	public void Close()
	{
		throw new NotImplementedException();
	}

	public void Cancel()
	{
		throw new NotImplementedException();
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
