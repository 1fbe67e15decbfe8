/*
 * On wake, initializes notifications and activates only the Android loader, deactivating the PC,
 * web and Flash loaders.
 */
using UnityEngine;
public class LoaderSelector : MonoBehaviour {
    public LoaderLogic androidLoader;
    public LoaderLogic pcLoader;
    public LoaderLogic webLoader;
    public LoaderLogic flashLoader;

    void OnGUI() {
        // Draws an empty 4-by-4 button lying mostly off the top-left screen corner.
        GUI.Button(new Rect(-3, -3, 4, 4), string.Empty);
    }

    void Awake() {
        Notifications.Initialize();
        NGUITools.SetActiveSelf(pcLoader.gameObject, false);
        NGUITools.SetActiveSelf(webLoader.gameObject, false);
        NGUITools.SetActiveSelf(flashLoader.gameObject, false);
        NGUITools.SetActiveSelf(androidLoader.gameObject, true);
        Debug.Log("Starting UNITY_ANDROID loader");
    }
}
