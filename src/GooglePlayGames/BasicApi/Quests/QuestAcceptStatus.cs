namespace GooglePlayGames.BasicApi.Quests
{
    /// <summary>
    /// Quest accept status.
    /// </summary>
    public enum QuestAcceptStatus
    {
        /// <summary>
        /// Successfully accepted the quest.
        /// </summary>
        Success = 0,

        /// <summary>
        /// Unsuccessfully accepted the quest because of bad
        /// input (quest id was invalid or null).
        /// </summary>
        BadInput = 1,

        /// <summary>
        /// Unsuccessfully accepted the quest because of an internal error.
        /// </summary>
        InternalError = 2,

        /// <summary>
        /// Unsuccessfully accepted the quest because of authentication failed.
        /// </summary>
        NotAuthorized = 3,

        /// <summary>
        /// Unsuccessfully accepted the quest because it timed out.
        /// </summary>
        Timeout = 4,

        /// <summary>
        /// Unsuccessfully accepted the quest because it is no longer available.
        /// </summary>
        QuestNoLongerAvailable = 5,

        /// <summary>
        /// Unsuccessfully accepted the quest because the selected player has not
        /// yet reached the quest's start time.
        /// </summary>
        QuestNotStarted = 6,
    }
}
