using System;

namespace SharpConfig
{
    /// <summary>
    /// The exception that is thrown when an error occurs while parsing a <see cref="Configuration"/>.
    /// </summary>
    [Serializable]
    public sealed class ParserException : Exception
    {
        /// <summary>
        /// The line number goes in front, so line 5 with "bad" gives "Line 5: bad".
        /// </summary>
        internal ParserException(string message, int line)
            : base(string.Format("Line {0}: {1}", line, message))
        { }
    }
}
