using System.Collections.Generic;
using System.Collections.Specialized;
using A;
using EmailParser.Logic.AutomatedProcesses;
using EmailParser.Logic.EmailSources;

namespace EmailParser.Logic
{
    /// <summary>
    /// The run logic as the automated processes reach it: logging goes to A.Logger, lookups to
    /// the configuration store A.VS.
    /// </summary>
    public static class AppForm
    {
        public static Logic current_logic = new Logic();

        public class Logic
        {
            public int log_indentation;

            public List<AB> opened_excel_files => VS.helper.U;

            public void WriteToLog(string msg, Logger.MessageType messageType = Logger.MessageType.general, NameValueCollection fields = null) => Logger.Write(msg, messageType, fields, null);

            public List<AutomatedProcessBase> get_list_of_child_automated_processes(AutomatedProcessBase process, bool on_success) => VS.GetFollowingProcesses(process, on_success);

            public object get_object_by_id(int id) => VS.FindById(id);

            public EmailSourceBase get_email_source_of(object obj) => VS.GetRootEmailSource(obj);

            public static class MessageType
            {
                public const Logger.MessageType general = Logger.MessageType.general;
                public const Logger.MessageType title = Logger.MessageType.title;
                public const Logger.MessageType error = Logger.MessageType.error;
                public const Logger.MessageType table_extracted_fields = Logger.MessageType.table_extracted_fields;
            }
        }
    }

    /// <summary>
    /// Texts of the automated processes by readable key. No text table exists, so a key reads as
    /// itself; only the keys whose text the code uses as a format get it here.
    /// </summary>
    public class Localization
    {
        public static Localization Current = new Localization();

        private static readonly Dictionary<string, string> formats = new Dictionary<string, string>
        {
            // Field variables are [[name]]: the code strips two characters from each end of a
            // match, and the SQL processes wrap variables in { } (MySQL) and {{ }} (MS SQL) to pass
            // them as parameters, so the variables themselves use no braces.
            { "automated_process_variable_pattern", @"\[\[.*?\]\]" },
            { "variable_template_start", "[[" },
            { "variable_template_end", "]]" },
            // Compared with the last four characters of the Excel file path (EPPlus writes .xlsx).
            { "automated_process_excel_extension", "xlsx" },
            // Prefix of the SQL parameter names the MS SQL process creates (SqlClient names start with @).
            { "ParameterName", "@param" },
            // The Excel page's file dialog filter (description|pattern).
            { "FILES_EXCEL", "*.xlsx|*.xlsx" },
        };

        public string GetString(string key)
        {
            string text;
            return formats.TryGetValue(key, out text) ? text : key;
        }

        public static string m(string key) => Current.GetString(key);
    }
}
