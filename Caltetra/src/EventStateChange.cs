/// <summary>
/// The type of EventController's canvas switch events.
/// </summary>
public delegate void EventStateChange();
