public static class Races
{
	/// <summary>
	/// The monster that stands for a race; no race has one yet, so it is MonsterKind.None.
	/// </summary>
	public static MonsterKind RaceMonster(Race race)
	{
		return MonsterKind.None;
	}
}
