using UnityEngine;

/// <summary>
/// Opens the level of its number (counted over all campaigns) and shows the number.
/// </summary>
public class LevelButtonNewLoaderUnity : MonoBehaviour
{
	public int levelIndex;
	public TextLabel label;

	private void Start()
	{
		label.SetText(levelIndex);
	}

	private void OnClick()
	{
		if (IngamePopup.PopupsShown())
		{
			return;
		}
		GuiBase.TryShowDifficultySelectorPopup(CampaignLevelIndex.GetCampaignLevelIndex(levelIndex), false);
	}
}
