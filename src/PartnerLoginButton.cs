using UnityEngine;

/// <summary>
/// A button that logs in through a partner; LoginButtons wires its click.
/// </summary>
public class PartnerLoginButton : MonoBehaviour
{
	public PartnerKind partner;
	public UIButton button;
	public UILabel label;

	public void ManualAwake()
	{
		label.text = Localization.Get("PartnerKind" + partner);
	}
}
