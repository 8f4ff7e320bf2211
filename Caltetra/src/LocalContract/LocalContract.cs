namespace LocalContract
{
    /********** presenter **********/
    /// <summary>
    /// Pages the local videos that arrive with OnVRLocalDataLoaded.
    /// </summary>
    public interface Presenter : IPresenter, IPagePresenter
    {
    }

    /********** view ***********/
    public interface View : IView<IPagePresenter>, IPageView<LocalVideo>
    {
    }
}
