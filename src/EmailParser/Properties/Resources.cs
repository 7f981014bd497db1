using System.Drawing;

namespace EmailParser.Properties
{
    /// <summary>
    /// The program's resources. The .resx behind them is missing, so each image is a blank
    /// placeholder.
    /// </summary>
    internal class Resources
    {
        internal static Bitmap anim2
        {
            get { return new Bitmap(1, 1); }
        }

        internal static Bitmap mail_background1
        {
            get { return new Bitmap(1, 1); }
        }

        internal static Bitmap secure_background
        {
            get { return new Bitmap(1, 1); }
        }

        internal static Bitmap anim
        {
            get { return new Bitmap(1, 1); }
        }

        internal static Bitmap help_expressions
        {
            get { return new Bitmap(1, 1); }
        }

        internal static Bitmap filtering_and_replacing
        {
            get { return new Bitmap(1, 1); }
        }

        internal static Bitmap help_regular_expressions_1
        {
            get { return new Bitmap(1, 1); }
        }

        internal static Bitmap help_regular_expressions_2
        {
            get { return new Bitmap(1, 1); }
        }

        /// <summary>
        /// The script a new script field starts with, in its plainest working form.
        /// </summary>
        internal static string SampleScriptParser
        {
            get
            {
                return "using System.Collections.Generic;\r\nusing EmailParser.Logic.ScriptingInterface;\r\n\r\n" +
                    "public class SampleParser : ScriptBasedParser\r\n{\r\n" +
                    "    public override List<string> ExtractTextFrom(string input_text)\r\n    {\r\n" +
                    "        return new List<string> { input_text.Trim() };\r\n    }\r\n}\r\n";
            }
        }

        internal static Bitmap icon
        {
            get { return new Bitmap(128, 128); }
        }

        internal static Bitmap copy
        {
            get { return new Bitmap(16, 16); }
        }

        internal static Bitmap delete
        {
            get { return new Bitmap(16, 16); }
        }

        internal static Bitmap stick_down1
        {
            get { return new Bitmap(16, 16); }
        }

        internal static Bitmap cut
        {
            get { return new Bitmap(16, 16); }
        }

        internal static Bitmap paste
        {
            get { return new Bitmap(16, 16); }
        }

        internal static Bitmap selectall
        {
            get { return new Bitmap(16, 16); }
        }

        internal static Bitmap puzzle
        {
            get { return new Bitmap(16, 16); }
        }

        internal static Bitmap folder_icon_gif
        {
            get { return new Bitmap(16, 16); }
        }

        internal static Bitmap add
        {
            get { return new Bitmap(16, 16); }
        }

        internal static Bitmap edit
        {
            get { return new Bitmap(16, 16); }
        }

        internal static Bitmap borrar
        {
            get { return new Bitmap(16, 16); }
        }

        internal static Bitmap email_filter
        {
            get { return new Bitmap(16, 16); }
        }

        internal static Bitmap excel
        {
            get { return new Bitmap(16, 16); }
        }

        internal static Bitmap background
        {
            get { return new Bitmap(1, 1); }
        }

        /// <summary>
        /// The SQL a new database process starts with: none, the user writes it.
        /// </summary>
        internal static string SampleSQLSentence
        {
            get { return ""; }
        }

        /// <summary>
        /// The sheet name a new Excel file gets, and the messages of the process pages' checks
        /// (their texts are not in the source: each reads as its name).
        /// </summary>
        internal static string SHEET1
        {
            get { return "Sheet1"; }
        }

        internal static string EXCEL_FOLDER_PATH_DOESNT_EXIST
        {
            get { return "EXCEL_FOLDER_PATH_DOESNT_EXIST"; }
        }

        internal static string INSERTED_FOLDER_DOESNT_EXIST
        {
            get { return "INSERTED_FOLDER_DOESNT_EXIST"; }
        }

        /// <summary>
        /// The script a new script filter starts with, in its plainest working form.
        /// </summary>
        internal static string SampleScriptFilter
        {
            get
            {
                return "using System.Net.Mail;\r\nusing EmailParser.Logic.ScriptingInterface;\r\n\r\n" +
                    "public class SampleFilter : ScriptBasedEmailFilter\r\n{\r\n" +
                    "    public override bool FilterEmail(MailMessage msg)\r\n    {\r\n" +
                    "        return true;\r\n    }\r\n}\r\n";
            }
        }

        /// <summary>
        /// The log's start page and its empty page, in their plainest form (a body the lines are
        /// appended to).
        /// </summary>
        internal static string intro
        {
            get { return "<html><body style=\"font-size:%DEBUG_FONT_SIZE%pt\"></body></html>"; }
        }

        internal static string blank
        {
            get { return "<html><body style=\"font-size:%DEBUG_FONT_SIZE%pt\"></body></html>"; }
        }
    }
}
