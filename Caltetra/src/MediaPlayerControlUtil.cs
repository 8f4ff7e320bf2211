/// <summary>
/// Formatting for the player's time labels.
/// </summary>
public class MediaPlayerControlUtil
{
    /// <summary>
    /// Milliseconds as "HH:MM:SS"; the hours go past 24 and a negative time shows as 00:00:00.
    /// </summary>
    public static string ConverMilliSecendToString(int milliSecond)
    {
        int second = milliSecond > 0 ? milliSecond / 1000 : 0;
        return string.Format("{0:D2}:{1:D2}:{2:D2}", second / 3600, second / 60 % 60, second % 60);
    }
}
