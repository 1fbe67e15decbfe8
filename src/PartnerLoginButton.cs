using System;
using UnityEngine;

public class PartnerLoginButton : MonoBehaviour
{
	public PartnerKind partner;
	public UIButton button;

	public void ManualAwake()
	{
		throw new NotImplementedException();
	}
}
