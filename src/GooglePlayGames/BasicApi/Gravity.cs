namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Placement if the popup from Google Play Game Services. The actual
    /// values are from the constants in the Android Gravity class.
    /// </summary>
    public enum Gravity
    {
        /// <summary>
        /// These are Android bit values that combine. For example, TOP | CENTER_HORIZONTAL is 0x30
        /// | 0x01 = 0x31.
        /// </summary>
        TOP = 0x30,
        BOTTOM = 0x50,
        LEFT = 0x03,
        RIGHT = 0x05,
        CENTER_HORIZONTAL = 1,
    }
}
