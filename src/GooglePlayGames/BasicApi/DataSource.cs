namespace GooglePlayGames.BasicApi {
    /// <summary>
    /// This enum selects where to get an achievement from.
    /// </summary>
    public enum DataSource {
        /// Fetch the data from the cache, or failing that fetch it from
        /// the network.
        ReadCacheOrNetwork = 0,

        /// Fetch the data from the network only.
        ReadNetworkOnly
    }

}
