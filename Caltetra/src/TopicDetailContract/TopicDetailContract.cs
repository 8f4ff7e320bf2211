/*
 * Pairs a presenter that loads topic information with a view that receives the loaded
 * VRVideoTopicInfo. The view's generic presenter type is IPagePresenter, not this Presenter.
 */
namespace TopicDetailContract
{
    using caltetra;
    /********** presenter **********/
    public interface Presenter : IPresenter, IPagePresenter
    {
        void LoadTopicInfo();
    }

    /********** view ***********/
    public interface View : IView<IPagePresenter>, IPageView<VRVideo>
    {
        void OnVRTopicInfoLoaded(VRVideoTopicInfo topicInfo);
    }
}
