/*
 * Numbers level loaders under this object from 1 in hierarchy order, checking direct children
 * first and then the children of any child without a loader.
 */
using UnityEngine;

public class SetLevelIndex : MonoBehaviour
{
    public void SetThem()
    {
        int index = 1;
        foreach (Transform child in transform) {
            if (child.gameObject.GetComponent<LevelButtonNewLoaderUnity>() != null) {
                child.gameObject.GetComponent<LevelButtonNewLoaderUnity>().levelIndex = index;
                index++;
            } else {
                // Each grandchild here must carry a loader. Example: a loader child, then a group
                // of two, gives 1, 2, 3.
                foreach (Transform grandchild in child) {
                    grandchild.gameObject.GetComponent<LevelButtonNewLoaderUnity>().levelIndex = index;
                    index++;
                }
            }
        }
    }
}
