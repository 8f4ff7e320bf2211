using System.Collections.Generic;

/// <summary>
/// The view side of a paged presenter: it receives each page with its number.
/// </summary>
public interface IPageView<I> : IView<IPagePresenter>
{
    void OnGetPage(int pageNum, List<I> items);
}
