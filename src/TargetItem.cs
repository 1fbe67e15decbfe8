using UnityEngine;

/// <summary>
/// A goal counter: each frame SetNewCount reads the count and SyncLabels shows it when it changed.
/// </summary>
public abstract class TargetItem : MonoBehaviour
{
	public UILabel count;
	public Color colorZero;
	public Color colorMany;

	protected int currentCount;
	protected int newCount;

	private void Start()
	{
		SetNewCount();
		currentCount = newCount;
		SyncLabels();
	}

	private void Update()
	{
		SetNewCount();
		if (newCount != currentCount)
		{
			currentCount = newCount;
			SyncLabels();
		}
	}

	public abstract void SetNewCount();

	public abstract void SyncLabels();
}
