using System;

public static class Races
{
	public static MonsterKind RaceMonster(Race race)
	{
		throw new NotImplementedException();
	}
}
