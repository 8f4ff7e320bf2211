using System;

namespace SharpConfig
{
    /// <summary>
    /// An attribute that allows customizing the mapping of settings when
    /// using deserialization / mapping.
    /// </summary>
    public sealed class IgnoreAttribute : Attribute
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="IgnoreAttribute"/> class.
        /// </summary>
        public IgnoreAttribute()
        {
        }
    }
}
