namespace GooglePlayGames.BasicApi.Events
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Event visibility in the UI.
    /// </summary>
    public enum EventVisibility
    {
        /// <summary>
        /// Visible only if the client wants to show it.
        /// </summary>
        Hidden = 1,

        /// <summary>
        /// Always visible.
        /// </summary>
        Revealed = 2
    }

    /// <summary>
    /// Interface for loading and incrementing Events.
    /// </summary>
    public interface IEventsClient
    {

        /// <summary>
        /// Finds all events.
        /// </summary>
        /// <param name="source">Source where to find the events.</param>
        /// <param name="callback">Callback to invoke with the result.</param>
        void FetchAllEvents(
            DataSource source,
            Action<ResponseStatus, List<IEvent>> callback);

        /// <summary>
        /// Loads the event with the given event ID.
        /// </summary>
        /// <param name="source">Source where to find the event.</param>
        /// <param name="eventId">Event identifier.</param>
        /// <param name="callback">Callback to invoke with the result.</param>
        void FetchEvent(
            DataSource source,
            string eventId,
            Action<ResponseStatus, IEvent> callback);

        /// <summary>
        /// Increments the event with the given event ID by the given number of steps.
        /// </summary>
        /// <param name="eventId">Event identifier.</param>
        /// <param name="stepsToIncrement">Number of steps to increment, must be greater than zero or
        /// the invocation is ignored.</param>
        void IncrementEvent(string eventId, uint stepsToIncrement);
    }
}
