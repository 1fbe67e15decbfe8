using UnityEngine;

public class GameLogicAbstract : MonoBehaviour
{
	/// <summary>
	/// Subclasses that override this must call base.Awake so The.gameLogicAbstract is set.
	/// </summary>
	protected virtual void Awake()
	{
		The.gameLogicAbstract = this;
	}
}
