/// <summary>
/// Score for one used card: a base from the streak plus fixed bonuses for features; also holds
/// bonus values for cards left over.
/// </summary>
public class ScoresConfig
{
    public static int LeftBoardCard = 300;
    public static int LeftDeckCard = 300;
    public static int LeftDeckJokerCard = 1000;

    /// <summary>
    /// A streak of 0 earns 50. A streak of 3 on a gold, locked card earns 300 plus 1000 plus 250,
    /// which is 1550.
    /// </summary>
    public static int GetScores(int cardInARow, CardConfig card)
    {
        int score;
        if (cardInARow == 0)
        {
            score = 50;
        }
        else
        {
            score = cardInARow*100;
        }
        if (card.gold)
        {
            score = score + 1000;
        }
        if (card.blue)
        {
            score = score + 500;
        }
        if (card.rotate != 0)
        {
            score = score + 200;
        }
        if (card.locks != LockColor.None)
        {
            score = score + 250;
        }
        return score;
    }
}
