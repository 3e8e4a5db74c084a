namespace GooglePlayGames.BasicApi.Nearby
{
    /// <summary>
    /// A status enum for indicating the result of Connections.Initialize.
    /// </summary>
    public enum InitializationStatus
    {
        /// <summary>
        /// Initialization was concluded successfully.
        /// </summary>
        Success = 0,

        /// <summary>
        /// The client was out of date and must upgrade.
        /// </summary>
        VersionUpdateRequired = 1,

        /// <summary>
        /// An internal server error has occured, please retry initialization.
        /// </summary>
        InternalError = 2,
    }
}
