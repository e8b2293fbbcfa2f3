/*
 * Capture modes where Unknown is -1, so the default value 0 is File.
 */
namespace GooglePlayGames.BasicApi
{
    public enum VideoCaptureMode
    {
        Unknown = -1,
        File = 0,
        Stream = 1
    }
}
