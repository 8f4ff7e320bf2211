/// <summary>
/// A presenter that hands its items out in pages. Pages come back through IPageView.OnGetPage with
/// the number that was asked for.
/// </summary>
public interface IPagePresenter : IPresenter
{
    /// <summary>
    /// -1 while the total is not known yet.
    /// </summary>
    int PageCount();
    void GetPageAt(int pageNum);
    void OnPageExposure(int pageNum);
    void LoadData();
}
