namespace GooglePlayGames.BasicApi.Nearby
{
    /// <summary>
    /// The status of all sessions related to a connection to Nearby Connections.
    /// </summary>
    public enum InitializationStatus
    {
        /// <summary>
        /// The result if the device can use Nearby Connections.
        /// </summary>
        Success,

        /// <summary>
        /// The result if the Google Play services package version on the device is not current.
        /// </summary>
        VersionUpdateRequired,

        /// <summary>
        /// The result if there was an internal error connecting to the Nearby Connections service.
        /// </summary>
        InternalError,
    }
}
