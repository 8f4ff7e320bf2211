/// <summary>
/// What the app is doing now, read by the input handlers and set by the player panel.
/// </summary>
public class StateManager
{
    public enum AppState
    {
        MainMenu,
        PlayingVideo,
        SwitchingState,
        BrowsingState,
        AppAtVideoLocalCategory
    }

    public enum MediaPlayerType
    {
        _360Sphere
    }

    private static StateManager instance;

    public static StateManager Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new StateManager();
            }
            return instance;
        }
    }

    public AppState App_State = AppState.MainMenu;

    public MediaPlayerType MediaPlayer_Type = MediaPlayerType._360Sphere;
}
