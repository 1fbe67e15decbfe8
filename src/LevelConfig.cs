using System;
using System.Collections.Generic;
using Boomlagoon.JSON;

public class LevelConfig : LevelConfigAbstract
{
	public List<CardConfig> board = new List<CardConfig>();
	public List<ValueKind> deck = new List<ValueKind>();
	public int TargetScore;
	public bool needScores;
	public int NeedCardsInRow;
	public int needRemainingBoardCards;
	/// <summary>
	/// Seconds the level may last; 0 sets no limit.
	/// </summary>
	public float TimeLimit;

	/// <summary>
	/// Reads a level file: board cards in CardConfig's format, deck values by name,
	/// goals, limit, star scores and the requirements to open it.
	/// </summary>
	public static LevelConfig Deserialize(string s)
	{
		JSONObject source = JSONObject.Parse(s);
		var level = new LevelConfig();
		foreach (JSONValue card in source.GetArray("board"))
		{
			level.board.Add(CardConfig.DeserializeJson(card.Obj));
		}
		foreach (JSONValue value in source.GetArray("deck"))
		{
			level.deck.Add((ValueKind)Enum.Parse(typeof(ValueKind), value.Str));
		}
		int i = 0;
		foreach (JSONValue value in source.GetArray("starScores"))
		{
			level.starScores[i++] = (int)value.Long;
		}
		level.TargetScore = (int)source.GetLong("TargetScore");
		level.needScores = source.GetBoolean("needScores");
		level.NeedCardsInRow = (int)source.GetLong("NeedCardsInRow");
		level.needRemainingBoardCards = (int)source.GetLong("needRemainingBoardCards");
		level.TimeLimit = source.GetLong("TimeLimit");
		level.requirements = LevelRequirements.DeserializeJson(source.GetObject("requirements")) ?? new LevelRequirements();
		return level;
	}
}
