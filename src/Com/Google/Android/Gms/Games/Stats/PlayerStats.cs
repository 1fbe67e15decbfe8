/*
 * Read-only player statistics: session length, churn probability, days since last play, purchases,
 * sessions and percentiles.
 */
using UnityEngine;
namespace Com.Google.Android.Gms.Games.Stats
{
	public interface PlayerStats
	{
		float getAverageSessionLength();
		float getChurnProbability();
		int getDaysSinceLastPlayed();
		int getNumberOfPurchases();
		int getNumberOfSessions();
		float getSessionPercentile();
		float getSpendPercentile();
	}
}
