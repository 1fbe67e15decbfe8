/// <summary>
/// Unlock states from Unlocked to Locked, with requirement-based states in between.
/// </summary>
public enum UnlockState
{
	Unlocked,
	RequirementsMetUnlocked,
	RequirementsNotMet,
	RequirementsMet,
	Locked,
}
