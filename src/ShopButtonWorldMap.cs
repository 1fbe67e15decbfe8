/*
 * Enables or disables a world-map shop button by comparing the furthest unlocked level with a set
 * index. It opens the buy screen on click when no popup is open.
 */
using UnityEngine;
using UnityEngine.Serialization;

/// <summary>
/// Shop button on the world map
/// it enables/disables for certain level
/// </summary>
public class ShopButtonWorldMap : MonoBehaviour
{
    /// <summary>
    /// Keeps values saved under the field's old name.
    /// </summary>
    [FormerlySerializedAs("levelIndexToShow")] 
    public int levelIndex;
    private void Awake()
    {
        // Example: with levelIndex 10, a furthest total index of 9 disables the button and 10
        // enables it. A null result leaves the button unchanged.
        var maxCampaign = ProgressLogic.GetMaxUnlockedLevelAndCampaign();
        Debug.Log(maxCampaign);
        if (maxCampaign != null) {
            if (maxCampaign.GetTotalIndex() < levelIndex) {
                DisableButton();
            } else {
                EnableButton();
            }
        }
    }

    private void OnBecameVisible()
    {
        // These visibility callbacks switch the whole object on and off.
        NGUITools.SetActiveSelf(gameObject, true);
    }

    private void OnBecameInvisible()
    {
        NGUITools.SetActiveSelf(gameObject, false);
    }

    private void OnMouseDown()
    {
        if (IngamePopup.PopupsShown()) { return; }

        Debug.Log("Showing shop?");
        GuiBase.ShowPopup(PopupKind.BuyScreenNew);
    }

    private void EnableButton()
    {
        UIUtils.SetEnabled(transform, true);
        var col = transform.GetComponent<Collider>();
        if (col != null) {
            col.enabled = true;
            col.isTrigger = true;
        }
    }

    private void DisableButton()
    {
        // Disabling also clears isTrigger, and enabling sets it again.
        UIUtils.SetEnabled(transform, false);
        var col = transform.GetComponent<Collider>();
        if (col != null) {
            col.enabled = false;
            col.isTrigger = false;
        }
    }
}
