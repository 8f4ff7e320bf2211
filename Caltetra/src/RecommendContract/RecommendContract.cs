namespace RecommendContract
{
    using caltetra;
    /********** presenter **********/
    public interface Presenter : IPresenter, IPagePresenter
    {
    }

    /********** view ***********/
    /// <summary>
    /// Each item's head.eType says whether its body holds a video or a topic.
    /// </summary>
    public interface View : IView<IPagePresenter>, IPageView<VRVideoRecommendItem>
    {
    }
}
