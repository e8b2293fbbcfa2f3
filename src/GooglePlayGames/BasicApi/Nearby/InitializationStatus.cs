namespace GooglePlayGames.BasicApi.Nearby
{
    /// <summary>
    /// Enumeration that represents the results of attempting to initialize Nearby Connections.
    /// </summary>
    public enum InitializationStatus
    {
        /// <summary>
        /// Google Play Services is at a high enough level to support Nearby Connections and
        /// the service has been properly initialized.  The Nearby Connections API can be
        /// used normally.
        /// </summary>
        Success,

        /// <summary>
        /// The installed version of Google Play Services does not support the Nearby Connections
        /// API.  The user should update Google Play Services to the latest version to enable
        /// Nearby Connections functionality.
        /// </summary>
        VersionUpdateRequired,

        /// <summary>
        /// There was an error initializing the Nearby Connections service.
        /// </summary>
        InternalError,
    }
}
