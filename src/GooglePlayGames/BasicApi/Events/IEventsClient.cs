using System;
using System.Collections.Generic;

namespace GooglePlayGames.BasicApi.Events
{
    /// <summary>
    /// Access to the events of the signed in player.
    /// </summary>
    public interface IEventsClient
    {
        /// <summary>
        /// Fetches all events of the player.
        /// </summary>
        void FetchAllEvents(DataSource source, Action<ResponseStatus, List<IEvent>> callback);

        /// <summary>
        /// Fetches the event with the given id.
        /// </summary>
        void FetchEvent(DataSource source, string eventId, Action<ResponseStatus, IEvent> callback);

        /// <summary>
        /// Increments the event with the given id by the given number of steps.
        /// </summary>
        void IncrementEvent(string eventId, uint stepsToIncrement);
    }
}
