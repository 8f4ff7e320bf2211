/*
 * Contract for paged video recommendations: the presenter loads them, reports the page count and
 * fetches pages by number, and the view receives each page's items.
 */
namespace VideoRecommendContract
{
    using System.Collections.Generic;
    using caltetra;

    /********** presenter **********/
    public interface Presenter: IPresenter
    {
        void LoadVideoRecommend();
         void GetPageAt(int pageNum);
        int PageCount();
    }


    /********** view **********/
    public interface View : IView<Presenter>
    {
        void OnGetPage(int pageNum, List<VRVideoRecommendItem> items);
    }

}
