/*
 * Adds a fixed set of named fields to the extracted fields, with each value passed through
 * ReplaceFields, and shows them as a table. Names and values are paired by index across two lists.
 * GetRequiredFieldNames reports the configured names without repeats.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ServiceModel;
using System.Collections.Specialized;
using EmailParser;

namespace EmailParser.Logic.AutomatedProcesses
{
    [Serializable]
    public class AutomatedProcessStaticFields : AutomatedProcessBase
    {
        public List<string> field_names = new List<string>();
        /// <summary>
        /// Paired by index with field_names and must have at least as many entries, or the loop in
        /// Execute throws when it reads past the end.
        /// </summary>
        public List<string> field_values = new List<string>();

        public override bool Execute(ParsingEnvironment parsingEnvironment)
        {
            //-----------
            //add each static field and its value to our output
            //-----------
            NameValueCollection tofill = new NameValueCollection();
            for (int i = 0; i < field_names.Count; i++)
            {
                // Entries with a null name are skipped; a null value is stored as an empty string.
                if (field_names[i] != null)
                {
                    //plus convert string replacements into values first
                    if (field_values[i] == null)
                    {
                        tofill.Add(field_names[i], "");
                        parsingEnvironment.extractedFields.Add(field_names[i], "");
                    }
                    else
                    {
                        // Earlier entries from this loop are already in extractedFields, so
                        // ReplaceFields is passed a collection that contains them.
                        string replaced_field_values = ReplaceFields(field_values[i], parsingEnvironment.extractedFields);
                        tofill.Add(field_names[i], replaced_field_values);
                        parsingEnvironment.extractedFields.Add(field_names[i], replaced_field_values);
                    }
                }
            }

            //-----------
            //show
            //-----------
            MessageHandler.ShowMessage("extracted following static fields:", MessageHandler.MessageType.general);
            MessageHandler.ShowMessage("", MessageHandler.MessageType.table_extracted_fields, tofill, null);

            return true;
        }

        public override List<string> GetRequiredFieldNames()
        {
            // Keeps first-seen order without repeats, e.g. names "a", "b", "a" give "a", "b"; a
            // null name is kept once.
            List<string> retVal = new List<string>();

            foreach (string field_name in field_names)
            {
                //--------
                //skip already added fields
                //-------
                if (retVal.Exists(x => x == field_name))
                {
                    continue;
                }
                retVal.Add(field_name);
            }
            return retVal;
        }
    }
}
