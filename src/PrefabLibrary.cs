/*
 * Keeps one inactive copy of each popup type. The copy is loaded from Resources at "Popups/" plus
 * the type name and instantiated on first request, then reused on later requests.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Object = UnityEngine.Object;

public static class PrefabLibrary
{
	private static readonly Dictionary<Type, IngamePopup> popups = new Dictionary<Type, IngamePopup>();

	public static IngamePopup GetPreloadedPopup(Type popupType)
	{
		IngamePopup popup;
		// The null check also catches a cached popup whose object was destroyed, so a new copy is
		// made in its place.
		if (!popups.TryGetValue(popupType, out popup) || popup == null)
		{
			var view = Resources.Load("Popups/" + popupType.Name) as GameObject;
			var go = (GameObject)Object.Instantiate(view);
			NGUITools.SetActiveSelf(go, false);
			popup = (IngamePopup)go.GetComponent(popupType);
			popups[popupType] = popup;
		}
		return popup;
	}

	public static bool PopupExists(Type popupType)
	{
		return Resources.Load("Popups/" + popupType.Name) != null;
	}
}
