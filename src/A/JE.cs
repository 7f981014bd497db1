/*
 * Wraps a handle that YE.L creates from an initial count, a maximum count and a name as a
 * WaitHandle, and releases counts on it through YE.O.
 */
using System;
using System.Threading;

namespace A
{
    internal class JE: WaitHandle
    {
        internal JE(int initialCount, int maximumCount, string name)
        {
            IntPtr handle = YE.L(IntPtr.Zero, initialCount, maximumCount, name);
            base.Handle = handle;
        }
        internal int U()
        {
            return this.U(1);
        }
        /// <summary>
        /// Throws a bare Exception when YE.O reports failure; otherwise returns the count from
        /// before the release.
        /// </summary>
        internal int U(int releaseCount)
        {
            int previousCount = 0;
            if (!YE.O(base.Handle, releaseCount, out previousCount))
            {
                throw new Exception();
            }
            return previousCount;
        }
    }
}
