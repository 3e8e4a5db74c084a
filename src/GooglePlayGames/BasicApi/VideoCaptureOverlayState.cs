namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Specifies the state of the capture overlay.
    /// </summary>
    public enum VideoCaptureOverlayState
    {
        /// <summary>
        /// Unknown state.
        /// </summary>
        Unknown = -1,

        /// <summary>
        /// State when overlay is shown in the canvas.
        /// </summary>
        Shown = 1,

        /// <summary>
        /// State when video capture is started.
        /// </summary>
        Started = 2,

        /// <summary>
        /// State when video capture is stopped.
        /// </summary>
        Stopped = 3,

        /// <summary>
        /// State when capture overlay is dismissed.
        /// </summary>
        Dismissed = 4,
    }
}
