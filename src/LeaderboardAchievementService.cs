/*
 * Static front for leaderboards and achievements. Init stores a callback, creates the Google Play
 * implementation, loads its tables and starts authentication. ProcessAuthentication later
 * refreshes the login buttons and passes the result to that callback. Score and achievement
 * reports go through Unity's Social API and are skipped when the local user is not authenticated.
 * Each method that uses instance needs Init to have run first.
 */
using System;
using UnityEngine;
using UnityEngine.SocialPlatforms;
using UnityEngine.SocialPlatforms.GameCenter;

public class LeaderboardAchievementService : MonoBehaviour
{
	public static LeaderboardAchievementAbstract instance;
	/// <summary>
	/// Set by Init. ProcessAuthentication invokes it without a null check, so authentication has to
	/// start through Init.
	/// </summary>
	private static Action<bool> onAuthenticated;

	public static void Init( Action<bool> callback )
	{
		onAuthenticated = callback;

		// instantiate the implementation
		{
			Debug.Log("initialize leaderboard/achievement service" );
			// This is the only implementation created here.
			instance = new LeaderboardAchievementGooglePlus();
		}

		if ( instance != null )
		{
			instance.Init();
			instance.Authenticate();
		}
		else
		{
			Debug.LogError( "Could not create LeaderboardAchievementService instance" );
		}
	}

	public static bool IsAuthenticated()
	{
		return Social.localUser.authenticated;
	}

	public static string GetUserId()
	{
		return Social.localUser.id;
	}

	public static void ShowLeaderboard( string leaderboardName )
	{
		instance.ShowLeaderboard( leaderboardName );
	}

	public static void ShowLeaderboard( string campaign, int levelIndex )
	{
		string leaderboardID = instance.GetLeaderboardId( campaign, levelIndex );

		ShowLeaderboard( leaderboardID );
	}

	public static void PublishScore( string campaign, int levelIndex, long score )
	{
		if ( !IsAuthenticated() )
		{
			Debug.Log( "Not authenticated to report scores" );
			return;
		}

		string leaderboardID = instance.GetLeaderboardId( campaign, levelIndex );
		// A null or empty id skips the report and logs instead.
		if ( !string.IsNullOrEmpty( leaderboardID ) )
			ReportScore( score, leaderboardID );
		else
			Debug.Log( "No id found for leaderboard - " + leaderboardID );
	}

	public static void ProcessAuthentication( bool success )
	{
		if ( success )
		{
			Debug.Log( "Game center authenticated for user: " + Social.localUser.id );
		}
		else
			Debug.Log( "Failed to authenticate with Game Center." );

		LoginButtons.SyncAllLoginButtons();
		onAuthenticated( success );
	}

	/// <summary>
	/// Uses Game Center directly, whichever implementation instance holds.
	/// </summary>
	public void ResetAchievementProgress()
	{
		GameCenterPlatform.ResetAllAchievements( ( bool resetResult ) =>
		{
			Debug.Log( resetResult ? "Achievements have been Reset" : "Achievement reset failure." );
		} );
	}

	public static void UnlockAchievement( string campaign, int index )
	{
		if ( !IsAuthenticated() )
		{
			Debug.Log( "Not authenticated to unlock achievements" );
			return;
		}

		string achievementID = instance.GetAchievementId( campaign, index );
		// Progress 100.0 reports the achievement as fully earned.
		ReportAchievement( achievementID, 100.0 );
	}

	private static void ReportAchievement( string achievementId, double progress )
	{
		Debug.Log( "Reporting progress " + progress + " on achievement " + achievementId );

		// Report the new progress on the achievement with the corresponding id.
		Social.ReportProgress( achievementId, progress, ( bool success ) =>
		{
			Debug.Log( success ? "Successfully reported achievement " + achievementId : "Failed to report achievement " + achievementId );
		} );
	}

	private static void ReportScore( long score, string leaderboardID )
	{
		Debug.Log( "Reporting score " + score + " on leaderboard " + leaderboardID );

		// Report the new score to the leaderboard with the corresponding id.
		Social.ReportScore( score, leaderboardID, ( bool success ) =>
		{
			Debug.Log( success ? "Successfully reported score to leaderboard " + leaderboardID : "Failed to report score to leaderboard " + leaderboardID );
		} );
	}

	public static void ShowUI()
	{
		instance.ShowUI();
	}
}
