namespace ObmeZo
{
    /// <summary>
    /// The five colour types in the native library's order.
    /// </summary>
    public enum VideoColorDef
    {
        VIDEO_COLOR_BRIGHT,
        VIDEO_COLOR_CONTRAST,
        VIDEO_COLOR_Hue,
        VIDEO_COLOR_SATURATION,
        VIDEO_COLOR_SHARPNESS
    }
}
