using System.IO;

namespace EmailParser
{
    /// <summary>
    /// Reads the packed string table that ResourceStrings opens. Nothing is decrypted: the
    /// stream's bytes come back as they are. Without a stream the table is blank, zero bytes long
    /// enough for the offsets the code reads, so every string reads empty.
    /// </summary>
    internal static class FG
    {
        internal static byte[] V(long key, Stream stream)
        {
            if (stream == null)
            {
                return new byte[1 << 16];
            }
            using (MemoryStream copy = new MemoryStream())
            {
                stream.CopyTo(copy);
                return copy.ToArray();
            }
        }
    }
}
