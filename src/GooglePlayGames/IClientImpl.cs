using GooglePlayGames.BasicApi;
using GooglePlayGames.Native.PInvoke;
using System;

namespace GooglePlayGames
{
    /// <summary>
    /// The outcome comes back through the callback rather than a return value. A caller cannot
    /// treat the progress as reported when the call returns, and must handle the bool the callback
    /// receives. Being internal, this delegate is visible only inside this assembly.
    /// </summary>
    internal delegate void ReportProgress(string id, double progress, Action<bool> callback);

    /// <summary>
    /// Internals of the client.  This is technically just the factory which makes the internal
    /// parts of the client, but we have way too many names that point to the client as it is,
    /// and it is actually somewhat intuitive that you can see the client impl as the actual
    /// client, and the 'PlayGamesClient' as just a wrapper.
    /// </summary>
    internal interface IClientImpl
    {
        /// <summary>
        /// Constructs a configuration object wrapping a platform handle to GameInfo.
        /// </summary>
        PlatformConfiguration CreatePlatformConfiguration(
            PlayGamesClientConfiguration clientConfig);

        /// <summary>
        /// Creates the object which handles internal communication with the token management system.
        /// </summary>
        TokenClient CreateTokenClient(bool reset);

        /// <summary>
        /// Will fetch the player stats from google play services.  The function is asynchronous with
        /// regard to the client api's thread.
        /// </summary>
        void GetPlayerStats(IntPtr apiClientPtr,
            Action<GooglePlayGames.BasicApi.CommonStatusCodes, GooglePlayGames.BasicApi.PlayerStats> callback);

        /// <summary>
        /// Will set the gravity for popups.  This will fail if the client is not ready.
        /// </summary>
        void SetGravityForPopups(IntPtr apiClient, Gravity gravity);
    }
}
