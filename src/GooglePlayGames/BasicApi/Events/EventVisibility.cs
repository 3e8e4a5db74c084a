namespace GooglePlayGames.BasicApi.Events
{
    /// <summary>
    /// An event's visibility.
    /// </summary>
    public enum EventVisibility
    {
        /// <summary>
        /// The event is hidden from the user.
        /// </summary>
        Hidden = 1,

        /// <summary>
        /// The event is revealed to the user.
        /// </summary>
        Revealed
    }
}
