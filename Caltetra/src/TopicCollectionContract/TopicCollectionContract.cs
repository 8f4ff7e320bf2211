namespace TopicCollectionContract
{
    using caltetra;
    /********** presenter **********/
    public interface Presenter : IPresenter, IPagePresenter
    {
    }

    /********** view ***********/
    public interface View : IView<IPagePresenter>, IPageView<VRVideoTopicInfo>
    {
    }
}
