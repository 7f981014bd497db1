using System;
using System.Collections.Specialized;
using System.Data;
using System.Data.Odbc;
using System.Text.RegularExpressions;

#if WINDOWS
using System.Windows.Forms;
using EpLogic;
#endif

namespace EmailParser.Logic.AutomatedProcesses
{
	[Serializable]
	public class AutomatedProcessODBC : AutomatedProcessBase
	{
        #region Instance fields

        public string odbc_dsn = "";
        public string sql_statement = "";

        private OdbcConnection current_odbc_connection;

        #endregion

        #region Public methods

        #region Run

        public override bool Run(XmlFileData output_email)
        {
            if (odbc_dsn.Length == 0)
            {
                throw new Exception("You must specify the DSN defined in ODBC Data Sources to access the database or anoher OLE DB provider.");
            }

            Tools.Log("Connecting to ODBC DSN...", Tools.MessageType.general, null, null);
            current_odbc_connection = new OdbcConnection("DSN=" + odbc_dsn);

            try
            {
                current_odbc_connection.Open();
            }
            catch (Exception ex)
            {
                if (NotYetDeleted.ContainsCaseInsensitive(ex.Message, "not find the object"))
                {
                    throw new Exception("Error connecting to ODBC Database. The DSN is invalid or does not exist.");
                }
                else
                {
                    throw;
                }
            }

            try
            {
                // Remove neutral chars from the fields passed as parameters
                NameValueCollection clean_parameters = new NameValueCollection();
                for (int i = 0; i < output_email.Fields.Count; i++)
                {
                    string field_value = output_email.Fields[i];
                    field_value = field_value.Replace(AppConfig.variable_content_start_delimiter, "");
                    field_value = field_value.Replace(Config.right_arrow, "");
                    field_value = field_value.Replace(Config.dot, "");

                    clean_parameters.Add(output_email.Fields.GetKey(i), field_value);
                }

                string odbc_statement = Replace(sql_statement, clean_parameters);
                Tools.Log("Executing SQL statement on ODBC server...", Tools.MessageType.general, null, null);

                OdbcCommand command = new OdbcCommand();
                // Each field goes in as a parameter at its "?"; quotes written around it are dropped.
                command.CommandText = quoted_variable_regex().Replace(sql_statement, delegate(Match matchme) {
                        command.Parameters.AddWithValue("@param" + command.Parameters.Count, Replace(matchme.Groups[2].Value, clean_parameters)); return "?"; });
                command.Connection = current_odbc_connection;

                if (odbc_statement.Length < 1000)
                {
                    Tools.Log(odbc_statement, Tools.MessageType.general, null, null);
                }
                else
                {
                    Tools.Log(odbc_statement.Substring(0, 999) + "...", Tools.MessageType.general, null, null);
                }

                if (CaseInsensitiveContains(command.CommandText, "SELECT ", StringComparison.OrdinalIgnoreCase)) // Is there any better way to determine the command type?
                {
                    OdbcDataReader dataReader = command.ExecuteReader(CommandBehavior.CloseConnection);
                    if (!dataReader.HasRows)
                    {
                        Tools.Log("Query not executed. No data will be extracted.", Tools.MessageType.general, null, null);
                    }
                    else // We have data to parse
                    {
                        NameValueCollection variables_for_export = new NameValueCollection();
                        while (dataReader.Read())
                        {
                            for (int field_index=0; field_index<dataReader.FieldCount; field_index++)
                            {
                                string field_name = dataReader.GetName(field_index);
                                string field_value = Tools.NullToEmptyString(dataReader.GetValue(field_index));
                                output_email.Fields.Add(field_name, field_value);
                                variables_for_export.Add(field_name, field_value);
                            }
                        }

                        Tools.Log("Query executed. Fields have been set accordingly:", Tools.MessageType.general, null, null);
                        Tools.Log("", Tools.MessageType.table_extracted_fields, variables_for_export, null);
                    }
                    dataReader.Close();
                }
                else
                {
                    int records_affected = command.ExecuteNonQuery();

                    Tools.Log("Query executed. No data will be extracted.", Tools.MessageType.general, null, null);
                }

                return true;
            }
            finally
            {
                current_odbc_connection.Close();
            }
        }

        #endregion

        #endregion
        #region Private methods

        private bool CaseInsensitiveContains(string text, string value, StringComparison stringComparison)
        {
            return text.IndexOf(value, stringComparison) >= 0;
        }

        #endregion
    }
}
