namespace GooglePlayGames.BasicApi.Nearby
{
    /// <summary>
    /// A listener for all message related callbacks.  When message sends and receives are executed, this
    /// listener will be called back on.
    /// </summary>
    public interface IMessageListener
    {
        /// <summary>
        /// Method is invoked when a message is successfully received from a remote endpoint.
        /// </summary>
        /// <param name="remoteEndpointId">
        /// The endpoint id that the information was received from.
        /// </param>
        /// <param name="data">
        /// The message data that was received.
        /// </param>
        /// <param name="isReliableMessage">Whether the message was reliable.</param>
        void OnMessageReceived(string remoteEndpointId, byte[] data, bool isReliableMessage);

        /// <summary>
        /// Method is invoked when a remote endpoint is disconnected.
        /// </summary>
        /// <param name="remoteEndpointId">
        /// The endpoint remote id that disconnected.
        /// </param>
        void OnRemoteEndpointDisconnected(string remoteEndpointId);
    }
}
