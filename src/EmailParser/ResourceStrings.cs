/*
 * Reads a string table embedded as a manifest resource, whose name is a Base64 literal decoded as
 * UTF-8, passing its stream and 97L to FG.V once in the static constructor. Get then reads
 * length-prefixed UTF-16 strings from the result by byte offset.
 */
using System;
using System.Reflection;
using System.Resources;
using System.IO;
using System.IO.Compression;
using System.Windows.Forms;
using System.Text;



namespace EmailParser
{
    internal class ResourceStrings
    {
        internal readonly static byte[] data;

        static ResourceStrings()
        {
            if (data == null)
            {
                string str = "RW1haWxQYXJzZXIk";
                byte[] buffer = Convert.FromBase64String(str);
                str = System.Text.Encoding.UTF8.GetString(buffer, 0, buffer.Length);
                Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(str);
                data = FG.V(97L, stream);
            }
        }

        public ResourceStrings()
        {
        }

        /// <summary>
        /// The prefix's top bits choose its size: 0xxxxxxx holds a 7-bit length, 10 a 14-bit length
        /// over two bytes, 11 a 30-bit length over four, all big-endian byte counts. Example: bytes
        /// 0x81 0x02 give 258 bytes, 129 chars, read from offset+2. A zero length returns
        /// string.Empty; other results are interned.
        /// </summary>
        internal static String Get(int offset)
        {
            int length = 0;
            if ((data[offset] & 0x80) == 0)
            {
                length = data[offset];
                offset = offset + 1;
            }
            else if ((data[offset] & 0x40) == 0)
            {
                length = (data[offset] & -129) << 8;
                length |= data[offset + 1];
                offset = offset + 2;
            }
            else
            {
                length = (data[offset] & -193) << 24;
                length |= data[offset + 1] << 16;
                length |= data[offset + 2] << 8;
                length |= data[offset + 3];
                offset = offset + 4;
            }
            if (length < 1)
            {
                return string.Empty;
            }
            String str = System.Text.Encoding.Unicode.GetString(data, offset, length);
            return string.Intern(str);
        }
    }
}
