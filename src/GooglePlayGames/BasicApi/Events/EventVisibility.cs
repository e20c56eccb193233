namespace GooglePlayGames.BasicApi.Events
{
    /// <summary>
    /// Visibility status for the events.
    /// Clients will typically only see events which are Revealed.
    /// Hidden events are typically the best way to "save" an event to increment later without
    /// "spoiling" or exposing event status before the right time for a user to discover the event.
    /// </summary>
    public enum EventVisibility : int
    {
        /// <summary>
        /// Default visibility for an Event.
        /// An event marked as HIDDEN is then typically REVEALED by the developer to a given user.
        /// </summary>
        Hidden = 1,

        /// <summary>
        /// A hidden event can transition to REVEALED state in which case all clients will be able to see it normally.
        /// </summary>
        Revealed = 2,
    }
}
