using System;
using GooglePlayGames.BasicApi;

namespace GooglePlayGames
{
    interface IClientImpl
    {
        Native.PInvoke.PlatformConfiguration CreatePlatformConfiguration(PlayGamesClientConfiguration clientConfig);

        /// <returns>Returns an instance of <see cref="GooglePlayGames.TokenClient"/></returns>
        /// <param name="reset">If true, token will be forgotten and re-fetched.</param>
        TokenClient CreateTokenClient(bool reset);

        /// <summary>
        /// Takes a raw native API client pointer. The outcome arrives through the callback with a
        /// status code, not as a return value.
        /// </summary>
        void GetPlayerStats(IntPtr apiClientPtr, Action<CommonStatusCodes, PlayerStats> callback);

        void SetGravityForPopups(IntPtr apiClient, Gravity gravity);
    }
}
