namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// The source from which to retrieve data (such as leaderboard data).
    /// </summary>
    public enum DataSource
    {
        /// <summary>
        /// Retrieves data from the local cache (if available), otherwise from
        /// the network.
        /// </summary>
        ReadCacheOrNetwork = 0,

        /// <summary>
        /// Retrieves data from the network only.
        /// </summary>
        ReadNetworkOnly = 1
    }
}
