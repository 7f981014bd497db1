using System;
using System.IO;
using EmailParser.Logic;

namespace EmailParser
{
    public static class Util
    {
        /// <summary>
        /// The ODBC data source administrator of Windows.
        /// </summary>
        public static string GetODBCAdminPath() => Path.Combine(Environment.SystemDirectory, "odbcad32.exe");

        public static string FormatException(Exception ex) => ex.Format();
    }
}
