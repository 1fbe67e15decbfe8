using System;

public class SpellPopup : IngamePopup
{
	public static void ShowPopup(SpellKind spell, Action onClose, bool b1, bool b2, bool b3, bool b4, bool b5)
	{
		throw new NotImplementedException();
	}
}
