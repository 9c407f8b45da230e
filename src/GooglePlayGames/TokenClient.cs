using System;

namespace GooglePlayGames {
    /// <summary>
    /// Clients implement this interface to get tokens from this platform.
    /// </summary>
    internal interface TokenClient {
        string GetEmail();

        string GetAccessToken();

        /// <summary>
        /// Unlike GetEmail and GetAccessToken, the id token arrives through the callback, not as a
        /// return value.
        /// </summary>
        void GetIdToken(string serverClientId, Action<string> idTokenCallback);

        void SetRationale(string rationale);
    }
}
