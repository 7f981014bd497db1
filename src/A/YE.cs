using System;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;

namespace A
{
    /// <summary>
    /// Native calls of the licence code: a named semaphore (JE) and the machine code (OP).
    /// </summary>
    internal static class YE
    {
        [DllImport("kernel32.dll", EntryPoint = "CreateSemaphore", SetLastError = true, CharSet = CharSet.Unicode)]
        internal static extern IntPtr L(IntPtr attributes, int initialCount, int maximumCount, string name);

        [DllImport("kernel32.dll", EntryPoint = "ReleaseSemaphore", SetLastError = true)]
        internal static extern bool O(IntPtr handle, int releaseCount, out int previousCount);

        /// <summary>
        /// The first four bytes of the MD5 hash of the machine name.
        /// </summary>
        internal static uint UW()
        {
            return BitConverter.ToUInt32(BP.U(Environment.MachineName, 0x8003), 0);
        }
    }

    internal static class BP
    {
        /// <summary>
        /// Hashes the text (UTF-16) with the CryptoAPI algorithm named by its id; only CALG_MD5
        /// (0x8003) is used. Any other id gives null.
        /// </summary>
        internal static byte[] U(string text, uint algorithm)
        {
            if (algorithm != 0x8003)
            {
                return null;
            }
            using (MD5 md5 = MD5.Create())
            {
                return md5.ComputeHash(Encoding.Unicode.GetBytes(text));
            }
        }
    }

    internal static class YP
    {
        internal static bool N(string value)
        {
            return string.IsNullOrEmpty(value);
        }
    }
}
