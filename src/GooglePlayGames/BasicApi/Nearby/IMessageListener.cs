namespace GooglePlayGames.BasicApi.Nearby
{
    /// <summary>
    /// A listener for messages from other endpoints.
    /// When sending messages (via sendMessage())
    /// specify which endpoint(s) will have their IMessageListener
    /// instances notified.
    /// </summary>
    public interface IMessageListener
    {
        /// <summary>
        /// Called when a message has arrived from a remote endpoint.
        /// </summary>
        void OnMessageReceived(string remoteEndpointId, byte[] data, bool isReliableMessage);

        /// <summary>
        /// Called when a remote endpoint disconnected from this endpoint.
        /// Messages to that endpoint are no longer possible.
        /// </summary>
        void OnRemoteEndpointDisconnected(string remoteEndpointId);
    }
}
