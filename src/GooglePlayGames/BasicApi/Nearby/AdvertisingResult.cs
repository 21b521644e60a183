namespace GooglePlayGames.BasicApi.Nearby
{
    /**
     * <summary>Result of the advertising operation.</summary>
     */
    public struct AdvertisingResult
    {
        string mLocalEndpointName;

        /** <summary>Returns whether the operation succeeded.</summary> */
        public bool Succeeded
        {
            // Always false, whatever the fields hold, so no result ever reports success.
            get { return false; }
        }

        /** <summary>Returns the name of the advertising endpoint.</summary> */
        public string LocalEndpointName
        {
            get { return mLocalEndpointName; }
        }
    }
}
