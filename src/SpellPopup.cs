using System;

/// <summary>
/// Tells what a booster does and how many the player has.
/// </summary>
public class SpellPopup : IngamePopup
{
	public UILabel title;
	public UILabel description;
	public UILabel count;

	public static void ShowPopup(SpellKind spell, Action onClose, bool b1, bool b2, bool b3, bool b4, bool b5)
	{
		var popup = (SpellPopup)PrefabLibrary.GetPreloadedPopup(typeof(SpellPopup));
		popup.title.text = Localization.Get("spell" + spell);
		popup.description.text = Localization.Get("spell" + spell + "Descr");
		popup.count.text = GlobalLogic.GetBoosterCount(spell).ToString();
		popup.onClose = onClose;
		popup.StartAnimation();
	}
}
