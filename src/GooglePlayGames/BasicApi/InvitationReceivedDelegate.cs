using System;


namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Invoked when an invitation is received.
    /// </summary>
    /// <param name='invitation'>The invitation sent.</param>
    /// <param name='shouldAutoAccept'>If true, the invitation is being sent
    ///  to match trigger auto-matching against.</param>
    [Obsolete("Please use IInvitationsClient instead.",
            false)]
    public delegate void InvitationReceivedDelegate(
        Multiplayer.Invitation invitation, bool shouldAutoAccept);
}
