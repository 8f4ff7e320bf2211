/*
 * An Exception subclass whose only constructor hands its message string unchanged to the base
 * Exception.
 */
using System;

namespace Wup.Jce
{
    public class JceDecodeException : Exception
    {
        public JceDecodeException(string str) : base(str)
        {
        }
    }
}
