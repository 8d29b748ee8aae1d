namespace TelteVel.Config
{
    /// <summary>
    /// Settings of the client.
    /// </summary>
    public static class ConfigOfLXPOSAX
    {
        /// <summary>
        /// Days a cached material picture is kept before it is downloaded again.
        /// </summary>
        public static int mtrlCacheKeepDay = 7;
    }
}
