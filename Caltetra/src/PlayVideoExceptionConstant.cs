/// <summary>
/// Messages of the exceptions the player (MediaPlayerCtrl) raises through exceptionHappened.
/// </summary>
public class PlayVideoExceptionConstant
{
    // the stream or file could not be opened; the control panel retries it
    public const string COULD_NOT_OPEN_FILE = "Couldn't open file";
}
