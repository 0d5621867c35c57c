/*
 * Defines video capture enums with Unknown as -1. Even so, default(VideoCaptureMode) is File and
 * default(VideoQualityLevel) is SD, not Unknown. VideoCaptureOverlayState has no zero member at
 * all.
 */
namespace GooglePlayGames.BasicApi
{
    public enum VideoCaptureMode
    {
        File = 0,
        Stream = 1,
        Unknown = -1
    }

    public enum VideoCaptureOverlayState
    {
        Unknown = -1,
        Shown = 1,
        Started = 2,
        Stopped = 3,
        Dismissed = 4
    }

    public enum VideoQualityLevel
    {
        Unknown = -1,
        SD = 0,
        HD = 1,
        XHD = 2,
        FullHD = 3
    }
}
