namespace ChartboostSDK
{
    /// <summary>
    /// How we should hide or show the status bar.
    /// </summary>
    public enum CBStatusBarBehavior
    {
        /// <summary>
        /// We should not hide or show the status bar.
        /// </summary>
        Ignore,

        /// <summary>
        /// We should show or hide the status bar, but not in instances where the user specifically asked for it, like a system back button.
        /// </summary>
        RespectButtons,

        /// <summary>
        /// We should show or hide the status bar, even if the user specifically asked for it, like a system back button.
        /// </summary>
        Respect
    }
}
