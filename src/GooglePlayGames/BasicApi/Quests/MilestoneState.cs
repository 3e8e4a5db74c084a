namespace GooglePlayGames.BasicApi.Quests
{
    /// <summary>
    /// Player's current state towards completing a milestone.
    /// </summary>
    public enum MilestoneState
    {
        /// <summary>
        /// Milestone has not been started.
        /// </summary>
        NotStarted = 1,

        /// <summary>
        /// Milestone has not been completed, is in progress.
        /// </summary>
        NotCompleted,

        /// <summary>
        /// Milestone has been completed, but the reward
        /// has not yet been claimed.
        /// </summary>
        CompletedNotClaimed,

        /// <summary>
        /// Milestone has been completed, and the reward has
        /// been claimed.
        /// </summary>
        Claimed,
    }
}
