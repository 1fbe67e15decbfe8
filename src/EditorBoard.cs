/*
 * Board component whose click handler does nothing.
 */
using UnityEngine;

internal class EditorBoard : MonoBehaviour
{
    private void OnMouseDown()
    {
    }
}
