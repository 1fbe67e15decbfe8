/*
 * Forwards clicks on the deck to the game logic, but only once it is ready and input is enabled.
 */
using UnityEngine;

public class Deck : MonoBehaviour
{
    public void OnMouseDown()
    {
        if (The.gameLogic.IsReady() == false)
        {
            return;
        }

        if (GameLogic.IsInputEnabled() == false)
        {
            return;
        }

        The.gameLogic.ActivateDeck();
    }
}
