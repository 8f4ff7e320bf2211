/// <summary>
/// What every presenter may ask of its view. P names the presenter side the view works with.
/// </summary>
public interface IView<P> where P : IPresenter
{
    void OnError(int errorCode, string msg);
    void ShowLoading();
    void HideLoading();
}
