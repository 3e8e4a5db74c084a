namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Represents a collection within a leaderboard.
    /// </summary>
    public enum LeaderboardCollection
    {
        /// <summary>
        /// This collection contains all scores.
        /// </summary>
        Public = 1,

        /// <summary>
        /// This collection contains scores from connected players only.
        /// </summary>
        Social = 2
    }
}
