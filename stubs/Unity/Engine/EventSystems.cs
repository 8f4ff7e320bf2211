// Stand-in for UnityEngine.EventSystems: the base classes of the UI components and input modules, and the pointer event data.
namespace UnityEngine.EventSystems
{
    public abstract class UIBehaviour : MonoBehaviour { }

    public abstract class BaseRaycaster : UIBehaviour { }

    public abstract class BaseInputModule : UIBehaviour { }

    public abstract class AbstractEventData { }

    public class BaseEventData : AbstractEventData { }

    public class PointerEventData : BaseEventData
    {
        public bool dragging { get; set; }
    }
}
