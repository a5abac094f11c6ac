namespace ChartboostSDK
{
    /// <summary>
    /// Chartboost Level Achievement Levels.
    /// </summary>
    public enum CBLevelType
    {
        /// <summary>
        /// Achieved Highest Level Ever
        /// </summary>
        HIGHEST_LEVEL_REACHED = 1,

        /// <summary>
        /// Achieved Current Area Level
        /// </summary>
        CURRENT_AREA = 2,
        /// <summary>
        /// Achieved Character Level
        /// </summary>
        CHARACTER_LEVEL = 3,
        /// <summary>
        /// Achieved other sequential level type
        /// </summary>
        OTHER_SEQUENTIAL = 4,
        /// <summary>
        /// Achieved Other non sequential level type
        /// </summary>
        OTHER_NONSEQUENTIAL = 5
    }
}
