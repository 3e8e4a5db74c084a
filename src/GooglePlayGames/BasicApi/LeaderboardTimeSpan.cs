namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Represents the timespan during which a leaderboard records scores.
    /// </summary>
    public enum LeaderboardTimeSpan
    {
        /// <summary>
        /// Corresponds to the last 24 hours.
        /// </summary>
        Daily = 1,

        /// <summary>
        /// Corresponds to the last 7 days.
        /// </summary>
        Weekly = 2,

        /// <summary>
        /// Corresponds to all of time.
        /// </summary>
        AllTime = 3
    }
}
