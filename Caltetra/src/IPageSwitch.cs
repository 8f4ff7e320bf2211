/// <summary>
/// A view whose pages can be flipped. The HasMore checks say whether a flip that way has a page to
/// show; the switch calls do not check it themselves.
/// </summary>
public interface IPageSwitch
{
    void SwitchToNext();
    void SwitchToPrev();
    bool HasMoreNext();
    bool HasMorePrev();
}
