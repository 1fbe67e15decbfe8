using System.Collections;
using UnityEngine;

/// <summary>
/// Sets the game up: the saved progress, the payment service with its authorization and the
/// leaderboards; opens the world map once authorization is settled or has timed out.
/// </summary>
public class LoaderLogic : MonoBehaviour
{
	void Start()
	{
		Debug.Log("Starting " + GlobalSetup.gameId + " " + The.config.FullVersion + " for partner " + The.partnerSetup.partner);
		if (AllLevels.instance == null)
		{
			GameObject allLevels = new GameObject("AllLevels");
			DontDestroyOnLoad(allLevels);
			allLevels.AddComponent<AllLevels>();
		}
		Integration.StartPaymentService(The.partnerSetup.partner);
		The.progress = Prefs.LoadProgress();
		LeaderboardAchievementService.Init(success => Debug.Log("Leaderboards and achievements " + (success ? "signed in" : "not signed in")));
		StartCoroutine(OpenWorldMap());
	}

	IEnumerator OpenWorldMap()
	{
		float timeout = Time.time + The.paymentService.GetAuthTimeout();
		while (!Auth.IsReady() && Time.time < timeout)
		{
			yield return null;
		}
		Debug.Log(Auth.currentAuth != null ? "Authorized" : "Not authorized, playing offline");
		The.scenesLogic.LoadWorldMap();
	}
}
