public class ScoresWinCheck : WinCheck {
	// Methods
	public ScoresWinCheck() : base() {
	}
	public override bool IsSet() { return The.level.needScores; }
	/// <summary>
	/// Reaching the target exactly counts as met.
	/// </summary>
	public override bool IsWinningState() { return The.gameLogic.score >= The.level.TargetScore; }
}
