namespace ClassificationContract
{
    using System.Collections.Generic;
    using caltetra;
    /********** presenter **********/
    public interface Presenter : IPresenter
    {
        /// <summary>
        /// The view receives the categories through OnDataLoaded.
        /// </summary>
        void LoadData();
    }

    /********** view ***********/
    public interface View : IView<Presenter>
    {
        void OnDataLoaded(List<VRCategoryInfo> items);
    }
}
