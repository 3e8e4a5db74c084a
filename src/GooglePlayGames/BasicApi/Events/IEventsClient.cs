namespace GooglePlayGames.BasicApi.Events
{
    using System;
    using System.Collections.Generic;
    using GooglePlayGames.BasicApi;

    /// <summary>
    /// Defines the contract for a client for the events API.
    ///
    /// Users participate in events using new social Play Games games released
    /// via the new Play Games. Games can use this API to display events in a
    /// games dashboard UI.
    /// </summary>
    public interface IEventsClient
    {
        /// <summary>
        /// Fetch all events.
        /// </summary>
        /// <param name="source">Source of the response.</param>
        /// <param name="callback">Callback when the response is received.
        /// </param>
        void FetchAllEvents(DataSource source,
            Action<ResponseStatus, List<IEvent>> callback);

        /// <summary>
        /// Fetches an event.
        /// </summary>
        /// <param name="source">Source of the response.</param>
        /// <param name="eventId">Id of the event to fetch.</param>
        /// <param name="callback">Callback when the response is received.
        /// </param>
        void FetchEvent(DataSource source, string eventId,
                Action<ResponseStatus, IEvent> callback);

        /// <summary>
        /// Increments an event.
        /// </summary>
        /// <param name="eventId">Id of the event to fetch.</param>
        /// <param name="stepsToIncrement">Number of steps to increment.
        /// </param>
        void IncrementEvent(string eventId, uint stepsToIncrement);
    }
}
