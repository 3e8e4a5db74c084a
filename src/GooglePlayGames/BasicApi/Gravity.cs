namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Specifies the Gravity for popups.
    /// </summary>
    public enum Gravity
    {
        /// <summary>
        /// Position top.
        /// </summary>
        TOP = 48,
        /// <summary>
        /// Position bottom.
        /// </summary>
        BOTTOM = 80,
        /// <summary>
        /// Position left.
        /// </summary>
        LEFT = 3,
        /// <summary>
        /// Position right.
        /// </summary>
        RIGHT = 5,
        /// <summary>
        /// Center at horizontal.
        /// </summary>
        CENTER_HORIZONTAL = 1,
    }
}
