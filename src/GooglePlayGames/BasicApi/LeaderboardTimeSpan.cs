namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// The time span to control which scores appear
    /// in a leaderboard.  Adjusting the time start
    /// will filter what's appearing in the UI.
    /// </summary>
    public enum LeaderboardTimeSpan : int
    {
        /// <summary>
        /// Only display those scores that are shown in the
        /// daily leaderboard.
        /// </summary>
        Daily = 1,

        /// <summary>
        /// Only display those scores that are shown in the
        /// weekly leaderboard.
        /// </summary>
        Weekly = 2,

        /// <summary>
        /// Display all scores in the leaderboard regardless
        /// of their timespan.
        /// </summary>
        AllTime = 3,
    }
}
