/*
 * Declares the payload carried by a UI pointer event and the handler signature that receives it.
 */
namespace FENRELOR
{
    using UnityEngine;

    public struct UIPointerEventArgs
    {
        public uint controllerIndex;
        public GameObject currentTarget;
        public GameObject previousTarget;
    }

    public delegate void UIPointerEventHandler(object sender, UIPointerEventArgs e);
}
