/*
 * Pairs a presenter that loads video details with a view, typed on that presenter, which is handed
 * the resulting VRVideo.
 */
namespace VideoDetailContract {
    using caltetra;

    /********** presenter **********/
    public interface Presenter: IPresenter
    {
        void LoadVideoDetail();
    }

    /*********** view **********/
    public interface View: IView<Presenter>
    {
        void OnVideoDetailLoaded(VRVideo videoInfo);
    }
}
