namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Specifies the mode for video capture.
    /// </summary>
    public enum VideoCaptureMode
    {
        /// <summary>
        /// Unknown mode.
        /// </summary>
        Unknown = -1,

        /// <summary>
        /// Video is saved in a file.
        /// </summary>
        File = 0,

        /// <summary>
        /// Video is streamed to server in real time.
        /// </summary>
        Stream = 1,
    }
}
