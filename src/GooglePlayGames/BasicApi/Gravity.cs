namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// An enum mapping fof Android's Gravity constant (see
    /// http://developer.android.com/reference/android/view/Gravity.html).
    /// Like Gravity.java, all bits occupied by gravity are contiguous.
    /// Decoders/ consumers should test them as a block.
    /// </summary>
    public enum Gravity
    {
        /// <summary>
        /// from AbsoluteTop from Gravity.java
        /// </summary>
        TOP = 0x30,

        /// <summary>
        /// from AbsoluteBottom from Gravity.java
        /// </summary>        
        BOTTOM = 0x50,

        /// <summary>
        /// from AbsoluteLeft from Gravity.java Binary: 0011
        /// See: http://developer.android.com/reference/android/view/Gravity.html
        /// </summary>
        LEFT = 0x03,

        /// <summary>
        /// from AbsoluteRight from Gravity.java
        /// </summary>
        RIGHT = 0x05,

        /// <summary>
        /// from CenterHorizontal from Gravity.java Binary: 0001
        /// See: http://developer.android.com/reference/android/view/Gravity.html
        /// </summary>
        CENTER_HORIZONTAL = 0x01,
    }
}
