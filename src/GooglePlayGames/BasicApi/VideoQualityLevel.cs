/*
 * Quality levels rise from SD (0) to FullHD (3), and Unknown is -1, so the default is SD.
 */
namespace GooglePlayGames.BasicApi
{
    public enum VideoQualityLevel
    {
        Unknown = -1,
        SD = 0,
        HD = 1,
        XHD = 2,
        FullHD = 3
    }
}
