namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Specifies the time span for a leaderboard.
    /// </summary>
    public enum LeaderboardTimeSpan
    {
        /// <summary>
        /// Specifies a daily timespan for a leaderboard.
        /// </summary>
        Daily = 1,

        /// <summary>
        /// Specifies a weekly timespan for a leaderboard.
        /// </summary>
        Weekly = 2,

        /// <summary>
        /// Specifies an all-time timespan for a leaderboard.
        /// </summary>
        AllTime = 3,
    }
}
