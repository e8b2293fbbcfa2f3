namespace GooglePlayGames.BasicApi.Nearby
{
    /// <summary>
    /// A listener for all discovery-related endpoint operations.
    /// </summary>
    public interface IDiscoveryListener
    {
        /// <summary>
        /// Invoked when an endpoint has been discovered.
        /// </summary>
        void OnEndpointFound(EndpointDetails discoveredEndpoint);

        /// <summary>
        /// Invoked when a previously-discovered endpoint is no longer found.
        /// </summary>
        void OnEndpointLost(string lostEndpointId);
    }
}
