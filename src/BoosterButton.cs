/*
 * Each button adds itself to a shared static list in Start and leaves it in OnDestroy. Static
 * helpers look up a button by spell kind to refresh, show, hide, activate or highlight it.
 * SetSpell redraws the icon, count panel and label from the spell's availability and booster
 * count. Clicking a button opens the spell popup.
 */
using UnityEngine;
using System.Collections.Generic;
using DarkTonic.MasterAudio;

public class BoosterButton: MonoBehaviour
{

	public UISprite icon;
	public UISprite countPanel;
	public UILabel countLabel;
	public SpellKind spell;
	public GameObject activeState;
	public GameObject highlightedState;

	bool isActive;
	bool isHighlighted;

	/// <summary>
	/// Shared registry. A button is only found by the static lookups once its Start has run.
	/// </summary>
	static public List<BoosterButton> boosterButtons = new List<BoosterButton>();

	// Unity Methods
	void Awake()
	{
	}

	void Start()
	{
	
		boosterButtons.Add(this);
		SetSpell();
	}

	void OnDestroy()
	{
		boosterButtons.Remove(this);
	}

	/// <summary>
	/// Linear search that returns the first registered button for the spell, or null. With two
	/// buttons for one spell, the static helpers only reach the first.
	/// </summary>
	static internal BoosterButton GetBoosterButton(SpellKind spell)
	{
		foreach (var item in boosterButtons)
		{
			if (item.spell == spell)
			{
				return item;
			}
		}
		return null;
	}

	static internal void UpdateBoosterButton(SpellKind spell)
	{
		var boosterButton = GetBoosterButton(spell);
		if (boosterButton != null)
		{
			boosterButton.SetSpell();
		}

	}

	static internal void HideBoosterButton(SpellKind spell)
	{
		Debug.Log("Hiding:" + spell);
		var boosterButton = GetBoosterButton(spell);
		if (boosterButton != null)
		{
			NGUITools.SetActive(boosterButton.gameObject, false);
		}
	}

	static internal void ShowBoosterButton(SpellKind spell)
	{
		var boosterButton = GetBoosterButton(spell);
		if (boosterButton != null)
		{
			NGUITools.SetActive(boosterButton.gameObject, true);
		}
	}

	/// <summary>
	/// Returns zero without progress or while the spell cannot be cast now; otherwise it returns
	/// the stored booster count.
	/// </summary>
	int GetSpellCount()
	{
		int result = 0;
		if (The.progress == null)
		{return 0;}
		if (GlobalLogic.CanCastNow(spell) == false)
		{
			return result;
		}
		if (The.progress != null)
		{
			result = GlobalLogic.GetBoosterCount(spell);
		}

		return result;
	}

	/// <summary>
	/// Three display states. An unavailable spell hides the icon, shows the closed panel and
	/// returns early, leaving the name and label alone. A positive count shows the active panel and
	/// the number. Zero shows the passive panel and "0".
	/// </summary>
	void SetSpell()
	{
		if (IsSpellAvailable(spell) == false)
		{
			NGUITools.SetActive(icon.gameObject, false);
			countPanel.spriteName = "CountPanelClosed";
			countPanel.MakePixelPerfect();
			return;

		}

		NGUITools.SetActive(icon.gameObject, true);



		// The name is the spell's numeric value, then "Booster", then the spell's name.
		gameObject.name = (int)spell + "Booster" + spell;

		if(countPanel == null){Debug.Log("no countPanel", this);}

		if (GetSpellCount() > 0)
		{
			CheckIfBoosterZero();
			icon.spriteName = "Booster" + spell;
			icon.MakePixelPerfect();
			countPanel.spriteName = "CountPanelActive";
			countPanel.MakePixelPerfect();
			countLabel.text = GetSpellCount().ToString();

		}
		else
		{
			CheckIfBoosterZero();
			icon.spriteName = "Booster" + spell;
			icon.MakePixelPerfect();

		

			countPanel.spriteName = "CountPanelPassive";
			countPanel.MakePixelPerfect();
			countLabel.text = "0";
		}
	}



	/// <summary>
	/// None is never available, and Dev games see every spell even without progress. Otherwise
	/// progress must exist before game logic is asked.
	/// </summary>
	internal static bool IsSpellAvailable(SpellKind spellKind)
	{  
		if (spellKind == SpellKind.None){return false;}
		if (The.gameKind == GameKind.Dev){return true;}
		if (The.progress == null){return false;}

		return GlobalLogic.IsSpellAvailable(spellKind);
	}



	void OnClick()
	{
		SpellPopup.ShowPopup(spell, null, false, false, true, true, false);
	}

	static public void SetBoosterActiveState(SpellKind spellKind, bool newIsActive)
	{
		BoosterButton booster = GetBoosterButton(spellKind);
		if (booster != null)
		{
			booster.SetActiveState(newIsActive);
		}

	}



	/// <summary>
	/// Changes only when the overlay exists and the state differs. The cached flag starts false and
	/// the overlay itself is not read, so an overlay active in the scene ignores a first false
	/// call.
	/// </summary>
	void SetActiveState(bool newIsActive)
	{
		if (activeState != null)
		{
			if (isActive != newIsActive)
			{
				isActive = newIsActive;
				NGUITools.SetActive(activeState.gameObject, isActive);
			}
		}
	}

	void SetHighlightedState(bool newIsHighlighted)
	{
		if (highlightedState != null)
		{
			if (isHighlighted != newIsHighlighted)
			{
				isHighlighted = newIsHighlighted;
				NGUITools.SetActive(highlightedState.gameObject, isHighlighted);
			}
		}

	}

	static public void SetHighlight(SpellKind spellKind)
	{
		BoosterButton booster = GetBoosterButton(spellKind);
		if (booster != null)
		{
			booster.SetHighlightedState(true);
		}
	}

	/// <summary>
	/// SetHighlight never clears other buttons, so calling this first leaves a single highlighted
	/// button.
	/// </summary>
	static public void ClearHighlightForAllButtons()
	{

		foreach (var item in boosterButtons)
		{
			item.SetHighlightedState(false);
		}
	}

	static public void UpdateBoosterButtons()
	{
		foreach (var item in boosterButtons)
		{

			item.SetSpell();
		}
	}

	/// <summary>
	/// Hides the label at zero; SetSpell then still writes "0" into it.
	/// </summary>
	public void CheckIfBoosterZero()
	{
		if (GetSpellCount() == 0)
			countLabel.gameObject.SetActive(false);
		else
			countLabel.gameObject.SetActive(true);
	}
}
