using System.ComponentModel;

/// <summary>
/// Enumerates the dimensions of the different sizes of banner ads.
/// </summary>
public enum TapjoyDisplayAdSize
{
    /// <summary>
    /// 320x50
    /// </summary>
    [Description("320x50")]
    SIZE_320X50 = 0,

    /// <summary>
    /// 640x100
    /// </summary>
    [Description("640x100")]
    SIZE_640X100 = 1,

    /// <summary>
    /// 768x90
    /// </summary>
    [Description("768x90")]
    SIZE_768X90 = 2
}
