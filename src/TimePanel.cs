using UnityEngine;

/// <summary>
/// The panel of the level's time limit; its label turns red for the last ten seconds.
/// </summary>
public class TimePanel : MonoBehaviour
{
	public void Sync()
	{
		GetComponent<UILabel>().color = The.gameLogic.TimeLimit - The.gameLogic.passedTime < 10f ? new Color(1f, 0f, 0f, 1f) : Color.white;
	}
}
