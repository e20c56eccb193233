namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Collection for leaderboards.  If a leaderboard is using Android
    /// scopes, social will indicate those results coming from
    /// only friends of the player.
    /// </summary>
    public enum LeaderboardCollection : int
    {
        /// <summary>
        /// Public leaderboards.  If scopes are used, all scores will be shown.
        /// </summary>
        Public = 1,

        /// <summary>
        /// Social leaderboards.  Used when Andriod clients specify that
        /// social networks should be used to filter the result set.  This
        /// is to give a hint that the leaderboard should only show those
        /// friends the player is connected with.
        /// </summary>
        Social = 2,
    }
}
