using System;
using UnityEngine;
using Object = UnityEngine.Object;

/// <summary>
/// The ruby shop: a button for each ruby pack the payment service sells, with its rubies and its
/// localized price; a tap buys the pack through the payment service.
/// </summary>
public class BuyScreenNew : IngamePopup
{
	public UIGrid grid;
	public GameObject packPrefab;

	public static void ShowPopup(Action onClose = null)
	{
		var buyScreenNew = PrefabLibrary.GetPreloadedPopup(typeof(BuyScreenNew)) as BuyScreenNew;
		buyScreenNew.onClose = onClose;
		buyScreenNew.StartAnimation();
	}

	protected override void AfterStartAnimation()
	{
		foreach (Transform pack in grid.transform)
		{
			Object.Destroy(pack.gameObject);
		}
		foreach (PurchaseKind kind in The.paymentService.ListAvailableForSellRubiesPacks())
		{
			GameObject pack = NGUITools.AddChild(grid.gameObject, packPrefab);
			pack.name = kind.ToString();
			pack.transform.FindChild("Rubies").GetComponent<UILabel>().text = Payments.GetItemValue(kind) + " [ruby]";
			pack.transform.FindChild("Price").GetComponent<UILabel>().text = The.paymentService.GetItemPriceLocalized(kind);
			PurchaseKind purchase = kind;
			EventDelegate.Set(pack.GetComponent<UIButton>().onClick, delegate
			{
				The.paymentService.Purchase(purchase);
			});
		}
		grid.Reposition();
	}
}
