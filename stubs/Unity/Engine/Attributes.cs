// Stand-in for UnityEngine's attributes: HideInInspector, RequireComponent, SerializeField.
using System;

namespace UnityEngine
{
    /// <summary>
    /// Unity also takes two or three types; here one.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class HideInInspector : Attribute { }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute { }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        internal readonly Type requiredType;

        /// <summary>
        /// Unity also takes two or three types; here one.
        /// </summary>
        public RequireComponent(Type requiredComponent) { requiredType = requiredComponent; }
    }
}
