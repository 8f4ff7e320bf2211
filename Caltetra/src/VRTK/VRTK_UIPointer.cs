namespace VRTK
{
    using UnityEngine;

    /// <summary>
    /// FENRELOR declares a struct and delegate with the same names and fields. They are distinct
    /// types, so a file that imports both namespaces must qualify them.
    /// </summary>
    public delegate void UIPointerEventHandler(object sender, UIPointerEventArgs e);

    /// <summary>
    /// Manages the UI pointer events.
    /// </summary>
    public struct UIPointerEventArgs
    {
        public uint controllerIndex;
        public GameObject currentTarget;
        public GameObject previousTarget;
    }
}
