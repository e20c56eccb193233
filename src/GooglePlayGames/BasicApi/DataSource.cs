namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Describes the strategy used to obtain data from play games services.
    /// </summary>
    public enum DataSource
    {
        /// <summary>
        /// Play games services should retrieve the data from
        /// the last time it was requested (the 'cache'), if
        /// this function is supported by play games services.
        /// If the cached data is not available,
        /// the data should be retrieved from the play games
        /// services network servers.
        /// Updated data will be immediately returned upon network retrieval.
        /// </summary>
        ReadCacheOrNetwork,

        /// <summary>
        /// Play games services should retrieve the data from
        /// the play games services network servers only.
        /// </summary>
        ReadNetworkOnly,
    }
}
