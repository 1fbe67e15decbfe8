/*
 * Requests player stats through an API client and returns a pending result.
 */
using UnityEngine;
using Com.Google.Android.Gms.Common.Api;
namespace Com.Google.Android.Gms.Games.Stats
{
	public interface Stats
	{
		PendingResult<Stats_LoadPlayerStatsResultObject> loadPlayerStats (GoogleApiClient apiClient, bool forceReload);
	}
}
