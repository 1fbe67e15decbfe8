/// <summary>
/// Base for level goal checks, where subclasses report whether a goal applies, is met or is lost.
/// Sync compares the current winning state with the previous call's, plays the completion sound
/// only on a false-to-true change, and shows the completed or not-completed object to match.
/// </summary>
public abstract class WinCheck : UnityEngine.MonoBehaviour {
	// Fields
	public UnityEngine.GameObject completed;
	public UnityEngine.GameObject notCompleted;
	private bool lastWinningState;
	// Methods
	public abstract bool IsSet();
	public abstract bool IsWinningState();
	protected WinCheck() {}
	public virtual LostCondition IsLosingState() {return LostCondition.None;
	}
	public virtual void Sync() {
		bool winning = IsWinningState ();
		if(winning && !lastWinningState){
			OnComplete();
		}
		
		lastWinningState = winning;
		NGUITools.SetActive (completed, lastWinningState);
		NGUITools.SetActive (notCompleted, !lastWinningState);
	}
	public virtual void OnComplete() {
		SoundUtils.PlaySound ( SoundFxManager.instance.goalComplete, 1.0f);
	}
	public virtual void SetValues(int v) {}
}
