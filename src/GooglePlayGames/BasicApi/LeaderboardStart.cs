namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Specifies start position when requesting leaderboard data.
    /// </summary>
    public enum LeaderboardStart
    {
        /// <summary>
        /// The start position to retrieve top scores on the leaderboard.
        /// </summary>
        TopScores = 1,

        /// <summary>
        /// The start position to retrieve player-centered scores on the
        /// leaderboard.
        /// </summary>
        PlayerCentered = 2,
    }
}
