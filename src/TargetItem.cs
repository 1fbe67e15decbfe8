using System;
using UnityEngine;

public class TargetItem : MonoBehaviour
{
	public UILabel count;
	public Color colorZero;
	public Color colorMany;

	protected int currentCount;
	protected int newCount;

	public virtual void SetNewCount()
	{
		throw new NotImplementedException();
	}

	public virtual void SyncLabels()
	{
		throw new NotImplementedException();
	}
}
