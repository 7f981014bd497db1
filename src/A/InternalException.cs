/*
 * An Exception subclass, visible only inside the assembly, that carries just a message.
 */
using System;

namespace A
{
    internal class InternalException : Exception
    {
        internal InternalException(string message) : base(message)
        {
        }
    }
}
