/*
 * Reads one worksheet row and adds each cell's text to the parsing environment's extracted fields,
 * keyed by the text of the same column in the first row. Execute resolves the file path, sheet
 * name and row number through ReplaceFields and opens the sheet through
 * AutomatedProcessExcelFind.open_worksheet. It then walks the columns and shows the collected
 * pairs as a table message.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Windows.Forms;
using System.ServiceModel;
using EmailParser;
using OfficeOpenXml;

namespace EmailParser.Logic.AutomatedProcesses
{
    /// <summary>
    /// Reads one row of a sheet into fields named after the texts of the first row.
    /// </summary>
    [Serializable]
    public class AutomatedProcessExcelRead : AutomatedProcessBase
    {
        public string excel_file_path = "";
        public string excel_sheet_name = "";
        /// <summary>
        /// Kept as text so it may hold field placeholders; the default of "2" is the first row
        /// under the header row.
        /// </summary>
        public string row_number = "2";

        public override bool Execute(ParsingEnvironment parsingEnvironment)
        {
            string file_path = ReplaceFields(excel_file_path, parsingEnvironment.extractedFields);
            // int.Parse throws if the resolved text, once trimmed, is not a whole number, so
            // Execute ends before the file is opened.
            int row = int.Parse(ReplaceFields(row_number, parsingEnvironment.extractedFields).Trim());
            ExcelWorksheet sheet;
            MessageHandler.ShowMessage("reading row " + row + " of " + file_path + "…", MessageHandler.MessageType.general);
            using (ExcelPackage package = AutomatedProcessExcelFind.open_worksheet(file_path, ReplaceFields(excel_sheet_name, parsingEnvironment.extractedFields), out sheet))
            {
                NameValueCollection read = new NameValueCollection();
                // An empty sheet has a null Dimension, so the loop runs zero times and only an
                // empty table is shown.
                for (int column = 1; sheet.Dimension != null && column <= sheet.Dimension.End.Column; column++)
                {
                    // A column without a name in the first row is skipped.
                    if (sheet.Cells[1, column].Text.Length > 0)
                    {
                        // NameValueCollection.Add joins repeated keys, so two columns both headed
                        // "Name" holding "a" and "b" show as "a,b".
                        read.Add(sheet.Cells[1, column].Text, sheet.Cells[row, column].Text);
                        parsingEnvironment.extractedFields.Add(sheet.Cells[1, column].Text, sheet.Cells[row, column].Text);
                    }
                }
                MessageHandler.ShowMessage("", MessageHandler.MessageType.table_extracted_fields, read, null);
            }
            return true;
        }

        public override List<string> GetRequiredFieldNames()
        {
            return new List<string>();
        }
    }
}
