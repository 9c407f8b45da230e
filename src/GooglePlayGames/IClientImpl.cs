using GooglePlayGames.BasicApi;

namespace GooglePlayGames {
    /// <summary>
    /// The implementation of the platform interface, which represents the application (versus
    /// the end-user/player) view of the API.
    /// </summary>
    internal interface IClientImpl {
        GooglePlayGames.Native.PInvoke.PlatformConfiguration CreatePlatformConfiguration();

        /// <summary>
        /// Each call returns a TokenClient. What reset does is left to the implementer.
        /// </summary>
        TokenClient CreateTokenClient(bool reset);
    }
}
