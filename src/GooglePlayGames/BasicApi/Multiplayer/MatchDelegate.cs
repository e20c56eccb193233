namespace GooglePlayGames.BasicApi.Multiplayer
{
    using System;

    /// <summary>
    /// Invoked when a requested match is passed into the game.
    /// </summary>
    /// <param name='match'>The <c>Match</c>that was received.</param>
    /// <param name='shouldAutoLaunch'>If true, the match should be started
    ///   immediately.  If false, the match should be displayed to the user
    ///  as an invitation.</param>
    ///
    ///
    [Obsolete("Please use ITurnBasedMatchesClient instead.",
            false)]
    public delegate void MatchDelegate(
        TurnBasedMatch match, bool shouldAutoLaunch);
}
