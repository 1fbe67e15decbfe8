using System.Collections.Generic;

public class LevelConfig : LevelConfigAbstract
{
	public List<ValueKind> deck = new List<ValueKind>();
	public int TargetScore;
	public bool needScores;
	public int NeedCardsInRow;
	public int needRemainingBoardCards;
}
