namespace ChartboostSDK
{
    /// <summary>
    /// Reasons why a click could not be performed.
    /// </summary>
    public enum CBClickError
    {
        /// <summary>
        /// URI is seemingly invalid.
        /// </summary>
        UriInvalid,

        /// <summary>
        /// URI does not seem to be supported by the device.
        /// </summary>
        UriUnrecognized,

        /// <summary>
        /// Age gate did not pass.
        /// </summary>
        AgeGateFailure,

        /// <summary>
        /// An unexpected error.
        /// </summary>
        Internal
    }
}
