namespace GooglePlayGames.BasicApi.Nearby
{
    /// <summary>
    /// Listener for endpoints after calling discovery.
    /// Discover endpoints with
    /// {@link Connections#startDiscovery(IDiscoveryListener)
    /// Connections.startDiscovery(IDiscoveryListener)}
    /// and then specify the IDiscoveryListener that will be notified when endpoints
    /// are discovered.
    /// </summary>
    public interface IDiscoveryListener
    {
        /// <summary>
        /// Called when a remote endpoint is discovered.
        /// Call {@link Connections#connectToEndpoint
        /// Connections.connectToEndpoint} to send a connection
        /// request to that endpoint.
        /// </summary>
        void OnEndpointFound(EndpointDetails discoveredEndpoint);

        /// <summary>
        /// Called when a remote endpoint, sometimes previously returned via
        /// OnEndpointFound, is no longer available
        /// for connections, possibly because it stopped advertising.
        /// </summary>
        void OnEndpointLost(string lostEndpointId);
    }
}
