// Stand-in for UnityEngine.UI (Unity UI): the graphics, slider and layout components hold what is set and draw nothing.
namespace UnityEngine.UI
{
    public abstract class Graphic : EventSystems.UIBehaviour
    {
        public virtual Color color { get; set; } = Color.white;
    }

    public abstract class MaskableGraphic : Graphic { }

    public class Text : MaskableGraphic
    {
        public virtual string text { get; set; } = "";
    }

    public class Image : MaskableGraphic
    {
        private float fill = 1;

        public Sprite sprite { get; set; }
        // Kept within 0 and 1, as Unity does.
        public float fillAmount { get { return fill; } set { fill = System.Math.Clamp(value, 0f, 1f); } }
    }

    public class Selectable : EventSystems.UIBehaviour { }

    public class Slider : Selectable
    {
        /// <summary>
        /// Unlike Unity, whose Slider keeps its value within minValue and maxValue, this stub
        /// stores any value unclamped.
        /// </summary>
        public virtual float value { get; set; }
    }

    public abstract class LayoutGroup : EventSystems.UIBehaviour { }

    public class GridLayoutGroup : LayoutGroup
    {
        public int constraintCount { get; set; } = 2;
    }

    public class GraphicRaycaster : EventSystems.BaseRaycaster
    {
        public enum BlockingObjects
        {
            None = 0
        }

        public BlockingObjects blockingObjects { get; set; }
        public bool ignoreReversedGraphics { get; set; } = true;
    }
}
