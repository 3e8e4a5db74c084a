namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Represents sources for data to the Games API.
    /// </summary>
    public enum DataSource
    {
        /// <summary>
        /// A data source that will read from cache or network.
        /// </summary>
        ReadCacheOrNetwork = 0,

        /// <summary>
        /// A data source that will read from only the network.
        /// </summary>
        ReadNetworkOnly = 1
    }
}
