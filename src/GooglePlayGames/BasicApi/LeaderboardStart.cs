namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// How the leaderboard should be initially loaded.  By default, the top
    /// scores page is loaded, unless there is a player logged in.
    ///
    /// @deprecated This concept does not exist any more for leaderboards.
    /// Instead in android users should use the Android Intent to show the
    /// leaderboard.
    /// </summary>
    public enum LeaderboardStart : int
    {
        /// <summary>
        /// Initialize the leaderboard with the Top Scores page.
        /// </summary>
        TopScores = 1,

        /// <summary>
        /// Initialize the leaderboard with the current player visible and
        /// centered.
        /// </summary>
        PlayerCentered = 2,
    }
}
