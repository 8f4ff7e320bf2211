namespace ClassificContContract
{
    using caltetra;
    /********** presenter **********/
    /// <summary>
    /// Pages the videos of the one category the presenter was made for.
    /// </summary>
    public interface Presenter : IPresenter, IPagePresenter
    {
    }

    /********** view ***********/
    public interface View : IView<IPagePresenter>, IPageView<VRVideo>
    {
    }
}
