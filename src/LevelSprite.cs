/// <summary>
/// Map sprites for a level: hidden, locked, current or done, each plain or with requirements.
/// </summary>
public enum LevelSprite
{
	Hidden,
	LevelMapDone,
	LevelMapLocked,
	LevelMapCurrent,
	LevelMapRequirementsLocked,
	LevelMapRequirementsLockedMet,
	LevelMapRequirementsCurrentLocked,
	LevelMapRequirementsCurrentMet,
	LevelMapRequirementsCurrentUnlocked,
	LevelMapRequirementsDone
}
