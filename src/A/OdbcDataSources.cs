using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;

namespace A
{
    /// <summary>
    /// The ODBC data sources of this machine, read through the ODBC driver manager
    /// (SQLDataSources). V returns null when the driver manager cannot be reached.
    /// </summary>
    internal static class OdbcDataSources
    {
        [DllImport("odbc32.dll")]
        private static extern short SQLAllocHandle(short handleType, IntPtr inputHandle, out IntPtr outputHandle);

        [DllImport("odbc32.dll")]
        private static extern short SQLSetEnvAttr(IntPtr environmentHandle, int attribute, IntPtr value, int stringLength);

        [DllImport("odbc32.dll", CharSet = CharSet.Ansi)]
        private static extern short SQLDataSources(IntPtr environmentHandle, ushort direction, StringBuilder serverName, short bufferLength1, out short nameLength1, StringBuilder description, short bufferLength2, out short nameLength2);

        [DllImport("odbc32.dll")]
        private static extern short SQLFreeHandle(short handleType, IntPtr handle);

        internal static RB[] V()
        {
            IntPtr environment;
            try
            {
                // SQL_HANDLE_ENV, SQL_ATTR_ODBC_VERSION = SQL_OV_ODBC3
                if (SQLAllocHandle(1, IntPtr.Zero, out environment) != 0)
                {
                    return null;
                }
            }
            catch (Exception)
            {
                return null;
            }
            List<RB> sources = new List<RB>();
            SQLSetEnvAttr(environment, 200, new IntPtr(3), 0);
            StringBuilder name = new StringBuilder(256);
            StringBuilder description = new StringBuilder(256);
            short nameLength, descriptionLength;
            // SQL_FETCH_FIRST, then SQL_FETCH_NEXT until SQL_NO_DATA
            ushort direction = 2;
            // SQL_SUCCESS (0) or SQL_SUCCESS_WITH_INFO (1) for each source, SQL_NO_DATA at the end
            short result = SQLDataSources(environment, direction, name, (short)name.Capacity, out nameLength, description, (short)description.Capacity, out descriptionLength);
            while (result == 0 || result == 1)
            {
                sources.Add(new RB(name.ToString()));
                direction = 1;
                result = SQLDataSources(environment, direction, name, (short)name.Capacity, out nameLength, description, (short)description.Capacity, out descriptionLength);
            }
            SQLFreeHandle(1, environment);
            return sources.ToArray();
        }
    }

    /// <summary>
    /// One ODBC data source; J is its DSN.
    /// </summary>
    internal class RB
    {
        private readonly string dsn;

        internal RB(string dsn)
        {
            this.dsn = dsn;
        }

        internal string J()
        {
            return dsn;
        }
    }
}
