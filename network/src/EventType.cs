namespace network
{
    /// <summary>Values of TEvent.type (the lobby's and the room's event list).</summary>
    public static class EventType
    {
        /// <summary>
        /// Written as TEvent.type; changing this number changes what events already sent mean.
        /// </summary>
        public const int COLLECTING_EVENT = 1;
    }
}
