using UnityEngine;

/// <summary>The objects of the WorldMap scene: the map view with a level button per level of the
/// first two campaigns, and the loader buttons numbered.</summary>
internal static class WorldMapScene
{
	private static readonly Campaign[] campaigns = { Campaign.FirstCampaign, Campaign.SecondCampaign };

	internal static void Build()
	{
		var worldMap = (GameObject)Object.Instantiate(Resources.Load("Map/WorldMap"));
		GameObject map = worldMap.transform.Find("CampaignMap").gameObject;
		var prefab = (GameObject)Resources.Load("Map/LevelButton");
		int number = 0;
		for (int i = 0; i < campaigns.Length; i++)
		{
			for (int index = 1; index <= The.campaigns.GetLevelCount(campaigns[i]); index++)
			{
				GameObject go = NGUITools.AddChild(map, prefab);
				go.name = "LevelButton" + (int)campaigns[i] + "-" + index;
				go.transform.localPosition = new Vector3(2f * number++, 0f, 0f);
				var button = go.GetComponent<LevelButtonNewUnity>();
				button.campaign = campaigns[i];
				button.levelIndex = index;
			}
		}
		worldMap.transform.Find("LevelLoaders").GetComponent<SetLevelIndex>().SetThem();
	}
}
