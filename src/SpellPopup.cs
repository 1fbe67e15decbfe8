using System;

/// <summary>
/// Tells what a booster does and how many the player has.
/// </summary>
public class SpellPopup : IngamePopup
{
	public UILabel title;
	public UILabel description;
	public UILabel count;
	private SpellKind spell;

	public static void ShowPopup(SpellKind spell, Action onClose, bool b1, bool b2, bool b3, bool b4, bool b5)
	{
		var popup = (SpellPopup)PrefabLibrary.GetPreloadedPopup(typeof(SpellPopup));
		popup.spell = spell;
		popup.title.text = Localization.Get("spell" + spell);
		popup.description.text = Localization.Get("spell" + spell + "Descr");
		popup.count.text = GlobalLogic.GetBoosterCount(spell).ToString();
		popup.onClose = onClose;
		popup.StartAnimation();
	}

	/// <summary>
	/// Spends one booster and casts its spell; for a closed spell, with none left, or once the level
	/// has ended, does nothing.
	/// </summary>
	public void Use()
	{
		int boosters = GlobalLogic.GetBoosterCount(spell);
		if (!BoosterButton.IsSpellAvailable(spell) || !GlobalLogic.CanCastNow(spell) || boosters <= 0)
		{
			return;
		}
		The.progress.Boosters[spell] = boosters - 1;
		Prefs.SaveProgress();
		SoundFxManager.instance.PlaySpell(spell);
		BoosterButton.UpdateBoosterButton(spell);
		Close();
		The.gameLogic.CastSpell(spell);
	}
}
