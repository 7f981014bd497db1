using System;
using System.Collections.Specialized;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using A;

namespace EmailParser.Logic
{
    /// <summary>
    /// Helpers the processes and parsers call: logging hands on to A.Logger, lookups to A.VS.
    /// </summary>
    public static class Tools
    {
        public static int unindent_amount = 0;

        public static void Log(string msg, Logger.MessageType messageType, NameValueCollection fields, EmailData email) => Logger.Write(msg, messageType, fields, email);

        public static object ObjectDeepClone(object source) => ObjectCopier.Clone(source);

        public static object ParentForm(global::EmailParser.Logic.EmailParsers.EmailParser parser) => VS.GetInputOfParser(parser);

        public static NameValueCollection CloneNameValueCollection(NameValueCollection collection) => new NameValueCollection(collection);

        /// <summary>
        /// DBNull gives an empty text through its own ToString.
        /// </summary>
        public static string NullToEmptyString(object value) => value == null ? "" : value.ToString();

        public static string GetFullMessage(Exception ex) => ex.Format();

        /// <summary>
        /// Drops the backslash before an escaped character, so "\}" gives "}".
        /// </summary>
        public static string UnescapeText(string text) => Regex.Replace(text, @"\\(.)", "$1");

        public static class MessageType
        {
            public const Logger.MessageType general = Logger.MessageType.general;
            public const Logger.MessageType error = Logger.MessageType.error;
            public const Logger.MessageType table_extracted_fields = Logger.MessageType.table_extracted_fields;
        }
    }

    public static class ObjectCopier
    {
        /// <summary>
        /// Deep copy through a binary round trip; every type reached must be [Serializable].
        /// </summary>
        public static T Clone<T>(T source)
        {
            BinaryFormatter formatter = new BinaryFormatter();
            using (MemoryStream stream = new MemoryStream())
            {
                formatter.Serialize(stream, source);
                stream.Position = 0;
                return (T)formatter.Deserialize(stream);
            }
        }

        public static T DeepClone<T>(T source) => Clone(source);
    }

    public static class ExceptionExtensions
    {
        public static string ToStringWithType(this Exception ex) => ex.GetType().Name + ": " + ex.Message;

        public static string Format(this Exception ex) => ex.InnerException == null ? ex.ToStringWithType() : ex.ToStringWithType() + Environment.NewLine + ex.InnerException.Format();
    }

    public static class MiscFunctions
    {
        /// <summary>
        /// The earliest date a date picker takes, so filter dates can be shown as they are.
        /// </summary>
        public static DateTime GetMinimumDateTime() => DateTimePicker.MinimumDateTime;

        public static string NewLineStringForLogs() => Environment.NewLine;
    }

    public static class StringEx
    {
        /// <summary>
        /// The whole text when the delimiter is absent.
        /// </summary>
        public static string TextBefore(string text, string delimiter)
        {
            int index = text.IndexOf(delimiter, StringComparison.Ordinal);
            return index < 0 ? text : text.Substring(0, index);
        }
    }

    public static class NotYetDeleted
    {
        public static bool ContainsCaseInsensitive(string text, string value) => text.IndexOf(value, StringComparison.OrdinalIgnoreCase) >= 0;
    }

    /// <summary>
    /// Marker characters an editor shows for tabs and spaces; they are stripped before use.
    /// </summary>
    public static class Config
    {
        public const string right_arrow = "\u2192";
        public const string dot = "\u00B7";
        public const string comma = ",";
    }

    public static class AppConfig
    {
        /// <summary>
        /// Prefix of the SQL parameter names the MySQL process creates.
        /// </summary>
        public const string vars_prefix = "@";

        public static string variable_content_start_delimiter => Localization.Current.GetString("variable_template_start");
    }

    public static class AppFolders
    {
        public static string DatabasesFolder => VS.GetConfigFolder();
    }

    public static class EmailParserFunctions
    {
        public static object GetSqlObjectByDatabaseId(int id) => VS.FindById(id);
    }
}
