using UnityEngine;

/// <summary>
/// The level set, kept through scene loads; the loader creates the one instance.
/// </summary>
public class AllLevels : MonoBehaviour
{
	public static AllLevels instance;

	void Awake()
	{
		instance = this;
	}

	/// <summary>
	/// The levels ship in Resources, so a connection brings no level update.
	/// </summary>
	public void OnConnectedToServer()
	{
		Debug.Log("Connected to server: levels are the built-in ones");
	}
}
