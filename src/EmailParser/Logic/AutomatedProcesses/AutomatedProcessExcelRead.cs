using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ServiceModel;
using SerializeObjToFile;
using EmailParser;

namespace EmailParser.Logic.AutomatedProcesses
{
    /// <summary>
    /// Holds spreadsheet settings but Execute does nothing yet and always reports success.
    /// </summary>
    [Serializable]
    public class AutomatedProcessExcelRead : AutomatedProcessBase
    {
        public string excel_file_path = "";
        public string excel_sheet_name = "";
        /// <summary>
        /// Kept as text, so it may hold a field placeholder rather than a fixed number.
        /// </summary>
        public string row_number = "2";

        public override bool Execute(ParsingEnvironment parsingEnvironment)
        {
            return true;
        }

        public override List<string> GetRequiredFieldNames()
        {
            return new List<string>();
        }
    }
}
