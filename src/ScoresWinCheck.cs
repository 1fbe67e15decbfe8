public class ScoresWinCheck : WinCheck {
	// Methods
	public ScoresWinCheck() : base() {
	}
	public override bool IsSet() { return The.level.needScores; }
	/// <summary>
	/// Score is cast to int before comparing, and reaching the target exactly counts as met.
	/// </summary>
	public override bool IsWinningState() { return (int)The.gameLogic.score >= The.level.TargetScore; }
}
