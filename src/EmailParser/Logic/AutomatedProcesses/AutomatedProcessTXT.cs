/*
 * Appends a line of text to a file, building the text from a template with fields substituted by
 * ReplaceFields. The path is also resolved through ReplaceFields and then through
 * EmailParserSettings.GetAbsolutePath. A new writer is opened on each Execute and closed at its
 * end.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ServiceModel;
using System.IO;
using EmailParser;
using System.Text;
using System.Xml.Serialization;

namespace EmailParser.Logic.AutomatedProcesses
{
    [Serializable]
    public class AutomatedProcessTXT : AutomatedProcessBase
    {
        public string TXT_file_path = "";
        public string text_template = "";

        public bool insert_line_break = true;

        /// <summary>
        /// 0 selects Encoding.Default; any other value selects UTF-8.
        /// </summary>
        public int text_file_encoding_index = 1;

        [XmlIgnore]
        private StreamWriter fs;

        [XmlIgnore]
        private FileStream fl;


        public override bool Execute(ParsingEnvironment parsingEnvironment)
        {
            //----------
            //which encoding to use
            //---------
            Encoding enc;

            if (text_file_encoding_index == 0)
            {
                enc = Encoding.Default;
            }
            else
            {
                enc = Encoding.UTF8;
            }

            //-----------
            //open file for writing appending
            //-----------
            string fileName = EmailParserSettings.GetAbsolutePath(ReplaceFields(TXT_file_path, parsingEnvironment.extractedFields));

            MessageHandler.ShowMessage("writing to file " + fileName + "…", MessageHandler.MessageType.general);
            // An existing file is opened in append mode; a missing one is created empty and
            // wrapped in a writer, so both paths write after any existing content.
            if (File.Exists(fileName))
            {
                fs = new StreamWriter(fileName, true, enc);
            }
            else
            {
                fl = File.Create(fileName);
                fs = new StreamWriter(fl, enc);
            }

            //************
            //let's create the message to be written

            MessageHandler.ShowMessage("constructing the message to write…", MessageHandler.MessageType.general);
            string message = ReplaceFields(text_template, parsingEnvironment.extractedFields);
            // The two-character sequence backslash-N in the resolved text becomes a newline, so
            // "a\Nb" is written as two lines.
            message = message.Replace("\\N", "\n");

            if (insert_line_break)
            {
                // With this on, each run adds its text as a separate line after the previous run's
                // output.
                message = message + "\n";
            }

            //----------
            //write to file
            //---------
            fs.Write(message);

            //------
            //close
            //-------
            MessageHandler.ShowMessage("closing the file…", MessageHandler.MessageType.general);
            // Closing the writer flushes the text and also closes the underlying file stream when
            // one was created.
            fs.Close();

            return true;
        }

        public override List<string> GetRequiredFieldNames()
        {
            return new List<string>();
        }
    }
}
