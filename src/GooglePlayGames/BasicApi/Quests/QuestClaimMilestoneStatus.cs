namespace GooglePlayGames.BasicApi.Quests
{
    /// <summary>
    /// Quest claim milestone status.
    /// </summary>
    public enum QuestClaimMilestoneStatus
    {
        /// <summary>
        /// Successfully claimed milestone.
        /// </summary>
        Success = 0,

        /// <summary>
        /// Unsuccessfully claimed milestone because of bad
        /// input (milestone id was invalid or null).
        /// </summary>
        BadInput = 1,

        /// <summary>
        /// Unsuccessfully claimed milestone because of an
        /// internal error.
        /// </summary>
        InternalError = 2,

        /// <summary>
        /// Unsuccessfully claimed milestone because of
        /// authentication failed.
        /// </summary>
        NotAuthorized = 3,

        /// <summary>
        /// Unsuccessfully claimed milestone because it
        /// timed out.
        /// </summary>
        Timeout = 4,

        /// <summary>
        /// Unsuccessfully claimed milestone because it
        /// has already been claimed.
        /// </summary>
        MilestoneAlreadyClaimed = 5,

        /// <summary>
        /// Unsuccessfully claimed milestone because it
        /// is not completed.
        /// </summary>
        MilestoneClaimFailed = 6,
    }
}
