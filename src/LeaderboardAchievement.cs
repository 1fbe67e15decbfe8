/*
 * Platform implementations behind LeaderboardAchievementService. Each turns a campaign name and a
 * level index into leaderboard and achievement ids and opens the platform UI. The Game Center
 * version builds ids directly from its inputs. The Google Play version looks them up in tables
 * loaded by Init, so Init must run before any id lookup. Both versions pass authentication results
 * to LeaderboardAchievementService.ProcessAuthentication.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SocialPlatforms;
using UnityEngine.SocialPlatforms.GameCenter;

public abstract class LeaderboardAchievementAbstract
{
	/// <summary>
	/// Optional setup; the empty default suits implementations without tables.
	/// </summary>
	public virtual void Init() {}
	public abstract void Authenticate();
	public abstract void ShowLeaderboard( string leaderboardName );
	public abstract string GetLeaderboardId( string campaign, int index );
	public abstract string GetAchievementId( string campaign, int index );
	public abstract void ShowUI();
}

public class LeaderboardAchievementGameCenter : LeaderboardAchievementAbstract
{
	public override void Init()
	{
		GameCenterPlatform.ShowDefaultAchievementCompletionBanner( true );
	}

	public override void Authenticate()
	{
		Social.localUser.Authenticate( LeaderboardAchievementService.ProcessAuthentication );
	}

	public override void ShowLeaderboard( string leaderboardName )
	{
		GameCenterPlatform.ShowLeaderboardUI( leaderboardName, TimeScope.AllTime );
	}

	public override string GetLeaderboardId( string campaign, int index )
	{
		// Campaign "forest" and index 3 give "LEAD_FOREST3".
		return "LEAD_" + campaign.ToUpper() + index;
	}

	public override string GetAchievementId( string campaign, int index )
	{
		return "ACH_" + campaign.ToUpper() + index;
	}

	public override void ShowUI()
	{
		Social.ShowAchievementsUI();
	}
}

public class LeaderboardAchievementGooglePlus : LeaderboardAchievementAbstract
{
	/// <summary>
	/// Maps keys such as "LEAD_FOREST3" to platform ids. Null until Init runs.
	/// </summary>
	private Dictionary<string, string> leaderboards;
	private Dictionary<string, string> achievements;

	public override void Init()
	{
		// The game id is appended to each resource name, so every game reads its own tables. A
		// missing asset yields an empty table rather than null.
		TextAsset achievementsAsset = Resources.Load<TextAsset>( "achievements" + GlobalSetup.gameId );
		TextAsset leaderboardsAsset = Resources.Load<TextAsset>( "leaderboards" + GlobalSetup.gameId );

		if ( achievementsAsset != null )
			achievements = DictionaryParser.Parse( achievementsAsset.text );
		else
			achievements = new Dictionary<string, string>();

		if ( leaderboardsAsset != null )
			leaderboards = DictionaryParser.Parse( leaderboardsAsset.text );
		else
			leaderboards = new Dictionary<string, string>();
	}

	public override void Authenticate()
	{
		// Makes Play Games the active Social platform, so the Social.localUser call that follows
		// goes through it.
		GooglePlayGames.PlayGamesPlatform.Activate();
		Social.localUser.Authenticate( LeaderboardAchievementService.ProcessAuthentication );
	}

	public override void ShowLeaderboard( string leaderboardName )
	{
		if ( GooglePlayGames.PlayGamesPlatform.Instance != null && !string.IsNullOrEmpty( leaderboardName ) )
			GooglePlayGames.PlayGamesPlatform.Instance.ShowLeaderboardUI( leaderboardName );
		else
		{
			Debug.Log( "PlayGamesPlatform ShowLeaderboard instance is null for leaderboard " + leaderboardName );
		}
	}

	public override string GetLeaderboardId( string campaign, int index )
	{
		string key = "LEAD_" + campaign.ToUpper() + index;
		string value;
		// A missing key falls back to GooglePlus.GetLeaderboardName, whose result is returned
		// unchanged.
		bool hasValue = leaderboards.TryGetValue( key.ToUpper(), out value );
		if ( hasValue )
		{
			Debug.Log( "Leaderboard " + key + " found:" + value );
			return value;
		}
		else
		{
			Debug.LogError( "Leaderboard not found for level: " + campaign + "-" + index + " -> asking GooglePlus.GetLeaderboardName" );
			return GooglePlus.GetLeaderboardName( index, campaign );
		}
	}

	public override string GetAchievementId( string campaign, int index )
	{
		string key = "ACH_" + campaign.ToUpper() + index;
		string value;
		bool hasValue = achievements.TryGetValue( key.ToUpper(), out value );
		if ( hasValue )
		{
			Debug.Log( "Achievement " + key + " found:" + value );
			return value;
		}
		else
		{
			Debug.Log( "Achievement not found for level: " + campaign + "-" + index );
			// Callers get an empty id when the table has no entry.
			return string.Empty;
		}
	}

	public override void ShowUI()
	{
		GooglePlayGames.PlayGamesPlatform.Instance.ShowAchievementsUI();
	}
}
