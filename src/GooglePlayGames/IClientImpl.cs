using GooglePlayGames.BasicApi;
using GooglePlayGames.Native.PInvoke;
using System;

namespace GooglePlayGames
{
    /// <summary>
    /// Signature for reporting progress on an id as a double. The callback receives a bool outcome.
    /// </summary>
    internal delegate void ReportProgress(string id, double progress, Action<bool> callback);

    /// <summary>
    /// Platform client hooks: player stats, platform configuration, and token client creation.
    /// </summary>
    internal interface IClientImpl
    {
    /// <summary>
    /// Retrieves a GooglePlayGames.BasicApi.Requests.PlayerStats. The callback returns null if
    /// the PlayerStats is null. The callback returns CommonStatusCodes.Success.
    /// </summary>
    /// <param name="apiClientPtr">API client ptr.</param>
    /// <param name="callback">The callback method to invoke when the GetPlayerStats completes</param>
    void GetPlayerStats(
        IntPtr apiClientPtr,
        Action<CommonStatusCodes, PlayerStats> callback);

    /// <summary>
    /// Takes no arguments, so all configuration input comes from the implementation.
    /// </summary>
    PlatformConfiguration CreatePlatformConfiguration();

    /// <summary>
    /// Creates a token client.
    /// </summary>
    /// <param name="playerId">Player identifier.</param>
    /// <param name="reset">If set to <c>true</c> reset.</param>
    TokenClient CreateTokenClient(string playerId, bool reset);
}
}
