namespace GooglePlayGames.BasicApi.Nearby
{
    /** <summary>Represents a configuration for a Nearby Connection client</summary> */
    public struct NearbyConnectionConfiguration
    {
        // The maximum payload length for an unreliable message in bytes.
        public const int MaxUnreliableMessagePayloadLength = 1168;

        // The maximum payload length for a reliable message in bytes.
        public const int MaxReliableMessagePayloadLength = 4096;
        /// <summary>
        /// No constructor or setter is declared, so a default instance reports LocalClientId as 0.
        /// </summary>
        long mLocalClientId;


        /** <summary>Returns the local client Id of this configuration.</summary> */
        public long LocalClientId
        {
            get { return mLocalClientId; }
        }
    }
}
