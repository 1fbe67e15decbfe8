using UnityEngine;

public class GamePrefabsAbstract : MonoBehaviour
{
	public static GamePrefabsAbstract instanceAbstract;

    public TutorialScreen tutorialScreen;


	/// <summary>
	/// Subclasses that override this must call base.Awake so the static instance is set. The last
	/// object to wake overwrites it.
	/// </summary>
	protected virtual void Awake() {
		// Make sure reference is set
		instanceAbstract = this;
	}
}
