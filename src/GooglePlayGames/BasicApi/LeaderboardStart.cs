namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Represents the ways to start a leaderboard.
    /// </summary>
    public enum LeaderboardStart
    {
        /// <summary>
        /// Starts in a mode that will show the highest scores at the top.
        /// </summary>
        TopScores = 1,

        /// <summary>
        /// Starts in a mode that will show the user's score in the center of
        /// the leaderboards, with some scores above and below.
        /// </summary>
        PlayerCentered = 2 
    }
}
