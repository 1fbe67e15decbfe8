/*
 * A map button for one level and sub-level of a campaign. Start and ResetLevelIndex reapply
 * levelIndex through the overridable SetLevelIndex. GetPrevLevelButton looks for the previous
 * level's button among the map's buttons.
 */
using UnityEngine;

public class LevelButtonNew : MonoBehaviour
{
	public Campaign campaign;
	public int levelIndex;
	public int subLevelIndex;
	public GameObject currentGameObject;
	public GameObject textureOnActive;
	public GameObject textureOnCompleted;

	public LevelConfigAbstract currentLevel;

	private void Start()
	{
		SetLevelIndex(levelIndex);
	}

	internal virtual void SetLevelIndex(int index)
	{
		levelIndex = index;
	}

	public void ResetLevelIndex()
	{
		SetLevelIndex(levelIndex);
	}

	/// <summary>
	/// The map's button of the level before this one; null when there is none.
	/// </summary>
	public LevelButtonNew GetPrevLevelButton()
	{
		CampaignLevelIndex prevLevel = CampaignLevelIndex.GetPrevLevelIndex(campaign, levelIndex);
		if (prevLevel == null)
		{
			return null;
		}
		foreach (LevelButtonNew button in CampaignMapUnity.GetInstance().GetComponentsInChildren<LevelButtonNew>())
		{
			// Only the sub-level 0 button stands for the previous level, and the first match in
			// child order is returned.
			if (button.campaign == prevLevel.campaign && button.levelIndex == prevLevel.levelIndex && button.subLevelIndex == 0)
			{
				return button;
			}
		}
		return null;
	}
}
