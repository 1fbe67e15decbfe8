/// <summary>
/// Win check for levels that set a required streak. The level is won once the best streak reaches
/// the target, and lost once that target can no longer be reached.
/// </summary>
public class CardsInRowWinCheck : WinCheck
{
    public UILabel Remaining;

    public override bool IsSet()
    {
        return The.level.NeedCardsInRow > 0;
    }

    public override bool IsWinningState()
    {
        return The.gameLogic.maxCardsInRow >= The.level.NeedCardsInRow;
    }

    public override LostCondition IsLosingState()
    {
        if (IsWinningState() == true)
        {
            return LostCondition.None;
        }

        // The current streak plus the cards left can no longer reach the target: with 3 in a row,
        // 2 cards left and 6 needed, 5 is less than 6, so the level is lost.
        if (The.gameLogic.currentCardsInRow + The.gameLogic.leftCards < The.level.NeedCardsInRow)
        {
            return LostCondition.CardsInRow;
        }

        return base.IsLosingState();
    }

    public override void Sync()
    {
        Remaining.text = string.Format("{0}/{1}", The.gameLogic.maxCardsInRow, The.level.NeedCardsInRow);
        base.Sync();
    }

    public override void SetValues(int v)
    {
    }
}
