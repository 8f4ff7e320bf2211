/// <summary>
/// A presenter is told when its view takes it up and when the view lets it go.
/// </summary>
public interface IPresenter
{
    void OnAttachToUI();
    void OnDettachToUI();
}
