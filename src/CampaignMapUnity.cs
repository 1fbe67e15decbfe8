using System.Collections.Generic;
using UnityEngine;

public class CampaignMapUnity : MonoBehaviour
{
	private const float ButtonRadius = 0.5f;

	public MapVolume mapVolume;
	public GameObject dotPrefab;
	public GameObject linePrefab;
	public List<LevelButtonNew> prefabs = new List<LevelButtonNew>();

	public Sprite LevelMapDone;
	public Sprite LevelMapLocked;
	public Sprite LevelMapCurrent;
	public Sprite LevelMapRequirements;

	public Sprite RedMapDot;
	public Sprite BlueMapDot;

	public Sprite StarMap0;
	public Sprite StarMap1;
	public Sprite StarMap2;
	public Sprite StarMap3;
	public Sprite StarMap4;

	private static CampaignMapUnity instance;

	private void Awake()
	{
		instance = this;
	}

	public static CampaignMapUnity GetInstance()
	{
		return instance;
	}

	public LevelButtonNew GetPrefab(int index)
	{
		return prefabs[index];
	}

	/// <summary>
	/// A tap on the 2D map opens the level whose enabled button is under the mouse.
	/// </summary>
	public void OnMouseDown()
	{
		if (IngamePopup.PopupsShown())
		{
			return;
		}
		Vector3 point = Camera.main.ScreenToWorldPoint(Input.mousePosition);
		foreach (LevelButtonNew button in GetComponentsInChildren<LevelButtonNew>())
		{
			var col = button.GetComponent<Collider>();
			if (col != null && col.enabled && button.currentLevel != null
				&& Vector2.Distance(button.transform.position, point) <= ButtonRadius)
			{
				GuiBase.TryShowDifficultySelectorPopup(CampaignLevelIndex.ConvertLevelConfig(button.currentLevel), false);
				return;
			}
		}
	}

	/// <summary>
	/// Scales the map with the screen height.
	/// </summary>
	public void Resize()
	{
		GuiBase.UpdateResizeKoef();
		transform.localScale = Vector3.one * GuiBase.resizeKoef;
	}

	/// <summary>
	/// Only the 2D map takes taps itself.
	/// </summary>
	public void SetCollider()
	{
		var col = GetComponent<Collider2D>();
		if (col != null)
		{
			col.enabled = mapVolume == MapVolume._2D;
		}
	}
}
