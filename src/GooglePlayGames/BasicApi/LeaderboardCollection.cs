namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Specifies the collection of a leaderboard.
    /// </summary>
    public enum LeaderboardCollection
    {
        /// <summary>
        /// Specifies a public collection.
        /// </summary>
        Public = 1,

        /// <summary>
        /// Specifies a social collection.
        /// </summary>
        Social = 2,
    }
}
