namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Specifies the video quality that must be used while capturing video.
    /// </summary>
    public enum VideoQualityLevel
    {
        /// <summary>
        /// Unknown video quality.
        /// </summary>
        Unknown = -1,

        /// <summary>
        /// Video quality to capture in SD.
        /// </summary>
        SD = 0,

        /// <summary>
        /// Video quality to capture in HD.
        /// </summary>
        HD = 1,

        /// <summary>
        /// Video quality to capture in XHD.
        /// </summary>
        XHD = 2,

        /// <summary>
        /// Video quality to capture in Full HD.
        /// </summary>
        FullHD = 3,
    }
}
