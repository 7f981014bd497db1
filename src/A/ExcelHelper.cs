/*
 * Keeps a list of AB entries, each pairing a string with an EPPlus package and one of its
 * worksheets, and disposes all those packages in one call.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using OfficeOpenXml;

namespace A
{
    public class ExcelHelper
    {
        public List<AB> U = new List<AB>();
        public ExcelHelper()
        {
        }

        /// <summary>
        /// Disposes each entry's package in list order but leaves U unchanged, so the disposed
        /// entries stay listed.
        /// </summary>
        public void W()
        {
            IEnumerator<AB> items = this.U.GetEnumerator();
            while (items.MoveNext())
            {
                items.Current.W.Dispose();
            }
        }
    }
    public class AB
    {
        public string U;

        public OfficeOpenXml.ExcelPackage W;

        public OfficeOpenXml.ExcelWorksheet Y;

        public string path => U;
        public OfficeOpenXml.ExcelPackage package => W;
        public OfficeOpenXml.ExcelWorksheet worksheet => Y;
    }
}
