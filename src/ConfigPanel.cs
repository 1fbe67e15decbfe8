using UnityEngine;

/// <summary>
/// The settings panel's game version and player id; synced when the login changes.
/// </summary>
public class ConfigPanel : MonoBehaviour
{
	private static ConfigPanel instance;

	public UILabel version;

	void Awake()
	{
		instance = this;
	}

	void Start()
	{
		Sync();
	}

	void OnDestroy()
	{
		instance = null;
	}

	public static void Sync()
	{
		if (instance != null)
		{
			instance.version.text = string.Format(Localization.Get("VersionLabel"), The.config.FullVersion, Auth.GetClientUid());
		}
	}
}
