using System;
using GooglePlayGames.BasicApi;

namespace GooglePlayGames
{
    /// <summary>
    /// Implementations must provide both GetEmail forms. Overload resolution picks by argument, so
    /// passing a two-parameter callback selects the asynchronous form, and no arguments selects the
    /// direct one.
    /// </summary>
    internal interface TokenClient
    {
        /// <summary>
        /// Returns the Id token.
        /// </summary>
        /// <param name="serverClientId">Server client identifier.
        /// This is the OAuth 2 client ID for the server that will be validating the id token.</param>
        /// <param name="idTokenCallback">Id token callback.</param>
        void GetIdToken(string serverClientId, Action<string> idTokenCallback);

        /// <summary>
        /// Returns the email associated with this account.
        /// </summary>
        string GetEmail();

        /// <summary>
        /// Returns the email associated with this account.  Returns
        /// SUCCESS and the email on success, otherwise NETWORK_ERROR and
        /// null.
        /// </summary>
        void GetEmail(System.Action<CommonStatusCodes, string> callback);

        /// <summary>
        /// Returns a valid access token.
        /// </summary>
        string GetAccessToken();

        /// <summary>
        /// Sets the rationale for requesting Drive scopes.
        /// </summary>
        /// <param name="rationale">Rationale.</param>
        void SetRationale(string rationale);
    }
}
