/*
 * Platform client hooks that build the platform configuration, report player stats with a status
 * code through a callback, and create token clients.
 */
using GooglePlayGames.BasicApi;
using GooglePlayGames.Native.PInvoke;
using System;


namespace GooglePlayGames
{
    internal interface IClientImpl
    {
        PlatformConfiguration CreatePlatformConfiguration();

        void GetPlayerStats(IntPtr apiClient, Action<CommonStatusCodes,
                            PlayGamesLocalUser.PlayerStats> callback);

        TokenClient CreateTokenClient(bool reset);
    }
}
