using System;

namespace SharpConfig
{
    /// <summary>
    /// A type converter that allows conversion between a specific type and
    /// its string representation. This converter is more type safe than ITypeStringConverter.
    /// </summary>
    /// <typeparam name="T">The type to convert.</typeparam>
    public abstract class TypeStringConverter<T> : ITypeStringConverter
    {
        /// <summary>
        /// Converts an object to its string representation.
        /// </summary>
        /// <param name="value">The object to convert.</param>
        /// <returns>A string representing the object.</returns>
        public abstract string ConvertToString(object value);

        /// <summary>
        /// Converts a string to a specific type.
        /// </summary>
        /// <param name="value">The string to convert.</param>
        /// <param name="hint">A hint of what type we're converting to.</param>
        /// <returns>The converted object.</returns>
        public abstract object ConvertFromString(string value, Type hint);

        /// <summary>
        /// The type this converter converts.
        /// </summary>
        public Type ConvertibleType
        {
            // This is always the generic argument, so a converter for int reports int without
            // overriding anything. Subclasses need only supply the two conversions.
            get { return typeof(T); }
        }
    }
}
