/// <summary>
/// Told by a tab layout which tab index was selected.
/// </summary>
public interface ITabSelectListener
{
    void OnTabSelected(int index);
}
