using System;
using System.Collections.Specialized;
using System.Data;
using System.Text.RegularExpressions;
using MySql.Data.MySqlClient;
#if WINDOWS
using System.Windows.Forms;
using EpLogic;
#endif

namespace EmailParser.Logic.AutomatedProcesses
{
    [Serializable]
    public class AutomatedProcessMySQL : AutomatedProcessBase
    {
        #region Instance fields
        
        public string server_address { get; set; } = "";
		public int server_port { get; set; }
        public string user_name { get; set; } = "";
        public string password { get; set; } = "";
        public string database_name { get; set; } = "";

        public string sql_sentence { get; set; } = "";

        [System.Xml.Serialization.XmlIgnore] private MySqlConnection connection;
        [System.Xml.Serialization.XmlIgnore] private int sql_param_counter;

        #endregion

        #region Public methods

        #region Run
        
        public override bool Run(XmlFileData output_email)
        {
            string server_address = Replace(this.server_address, output_email.Fields);
            string user_name = Replace(this.user_name, output_email.Fields);
            string password = Replace(this.password, output_email.Fields);
            string database_name = Replace(this.database_name, output_email.Fields);

            if (server_address.Length == 0)
            {
                Tools.Log("Error: You must specify a server address for connecting to MySQL database.", Tools.MessageType.error, null, null);
                return false;
            }
            if (database_name.Length == 0)
            {
                Tools.Log("Error: You must specify the database name for connecting to MySQL database.", Tools.MessageType.error, null, null);
                return false;
            }
            if (user_name.Length == 0)
            {
                Tools.Log("Error: You must specify the user name for connecting to MySQL database.", Tools.MessageType.error, null, null);
                return false;
            }

            Tools.Log("Connecting to MySQL server " + server_address, Tools.MessageType.general, null, null);

            string connection_string = "server=" + server_address + ";port=" + server_port + ";database=" + database_name +
                    ";Uid=" + user_name + ";Pwd=" + password + ";"; 
            connection = new MySqlConnection();
            try
            {
                connection.ConnectionString = connection_string;
                connection.Open();

                Tools.Log("Connection successful.", Tools.MessageType.general, null, null);

                // Create command
                MySqlCommand command = connection.CreateCommand();

                // Create SQL sentence text
                string sql_sentence = this.sql_sentence.Replace(Config.right_arrow, "").Replace(Config.dot, "");

                #region Replace fields between {}
                sql_sentence = new Regex(@"{(.*?[^\\])}").Replace(sql_sentence, new MatchEvaluator(delegate(Match matchme) {
                        return CreateSQLMySqlParam(command, Tools.UnescapeText(matchme.Groups[1].Value), output_email.Fields); }));
                sql_sentence = new Regex(@"{(.*?[^\\])}").Replace(sql_sentence, new MatchEvaluator(delegate(Match matchme) {
                        return CreateSQLParam(command, Tools.UnescapeText(matchme.Groups[1].Value), output_email.Fields); }));
                sql_sentence = new Regex(@"{(.*?[^\\])}").Replace(sql_sentence, new MatchEvaluator(delegate(Match matchme) {
                        return CreateSQLParam(command, Tools.UnescapeText(matchme.Groups[1].Value), output_email.Fields); }));
                // A field outside braces is a parameter too; quotes written around it are dropped.
                sql_sentence = quoted_variable_regex().Replace(sql_sentence, new MatchEvaluator(delegate(Match matchme) {
                        return CreateSQLParam(command, matchme.Groups[2].Value, output_email.Fields); }));
                #endregion

                command.CommandText = sql_sentence;

                Tools.Log("Running SQL sentence...", Tools.MessageType.general, null, null);
                string message = Replace(this.sql_sentence, output_email.Fields);
                if (message.Length < 2001)
                {
                    Tools.Log(message, Tools.MessageType.general, null, null);
                }
                else
                {
                    Tools.Log(message.Substring(0, 2000) + "...", Tools.MessageType.general, null, null);
                }

                if (CaseInsensitiveContains(command.CommandText, "SELECT ", StringComparison.OrdinalIgnoreCase)) // Is there any better way to determine the command type?
                {
                    MySqlDataReader dataReader = command.ExecuteReader(CommandBehavior.CloseConnection);
                    if (!dataReader.HasRows)
                    {
                        Tools.Log("", Tools.MessageType.general, null, null);
                        Tools.Log("No rows were returned by the SQL statement. No data will be extracted.", Tools.MessageType.general, null, null);
                    }
                    else // We have data to parse
                    {
                        uint result_count = 0;
                        NameValueCollection variables_for_export = new NameValueCollection();
                        while (dataReader.Read())
                        {
                            result_count++;
                            for (int field_index = 0; field_index < dataReader.FieldCount; field_index++)
                            {
                                string field_name = dataReader.GetName(field_index);
                                string field_value = Tools.NullToEmptyString(dataReader.GetValue(field_index));

                                // Then, the actual fields we are building
                                output_email.Fields.Add(field_name, field_value);

                                // Also, save those fields to display
                                variables_for_export.Add(field_name, field_value);
                            }
                        }

                        Tools.Log("", Tools.MessageType.general, null, null);
                        if (result_count == 1)
                        {
                            Tools.Log("One row of data from the SQL statement has been parsed. Fields have been set accordingly.", Tools.MessageType.general, null, null);
                        }
                        else
                        {
                            Tools.Log("A total of " + result_count + " rows of data from the SQL statement have been parsed. Fields have been set accordingly.", Tools.MessageType.general, null, null);
                        }

                        Tools.Log("The following fields have been generated:", Tools.MessageType.general, null, null);
                        Tools.Log("", Tools.MessageType.table_extracted_fields, variables_for_export, null);
                    }
                    dataReader.Close();
                }
                else
                {
                    command.ExecuteNonQuery();

                    Tools.Log("None or more than one rows of data would be returned by the SQL statement. Column aliases were not used. No data will be extracted.", Tools.MessageType.general, null, null);
                }

                return true;
            }
            finally
            {
                connection.Close();
            }
        }

        #endregion

        #endregion

        #region Private methods

        private bool CaseInsensitiveContains(string text, string value, StringComparison stringComparison)
        {
            return text.IndexOf(value, stringComparison) >= 0;
        }

        #region CreateSQLMySqlParam

        /// <summary>
        /// Creates a new SqlParam in the specified command with the fields of the EMail incorporated, and returns the name of the newly created parameter.
        /// Can be used to pass parameter values to SQL queries safely, without fear of injection attacks.
        /// </summary>
        /// <param name="command">The SQL command in which to create the new MySQL param.</param>
        /// <param name="field_value"><para>The value to assign to the created MySQL param.</para></param>
        /// <param name="fields">All the fields from the EMail in a NameValueCollection.</param>
        /// <returns>The name of the newly created parameter.</returns>
        private string CreateSQLMySqlParam(MySqlCommand command, string field_value, NameValueCollection fields)
        {
            string param_name = AppConfig.vars_prefix + "param" + (sql_param_counter++);
            string param_value = Replace(field_value, fields);

			MySqlParameter new_param = command.Parameters.AddWithValue(param_name, param_value);

            return param_name;
        }

        #endregion

        #region CreateSQLParam

        /// <summary>
        /// Creates a new SqlParam in the specified command with the fields of the EMail incorporated, and returns the name of the newly created parameter.
        /// Can be used to pass parameter values to SQL queries safely, without fear of injection attacks.
        /// </summary>
        /// <param name="command">The SQL command in which to create the new SQL param.</param>
        /// <param name="field_value"><para>The value to assign to the created SQL param.</para></param>
        /// <param name="fields">All the fields from the EMail in a NameValueCollection.</param>
        /// <returns>The name of the newly created parameter.</returns>
        private string CreateSQLParam(MySqlCommand command, string field_value, NameValueCollection fields)
        {
            string param_name = AppConfig.vars_prefix + "param" + (sql_param_counter++);
            string param_value = Replace(field_value, fields);

			MySqlParameter new_param = command.Parameters.AddWithValue(param_name, param_value);

            return param_name;
        }

        #endregion

        #endregion
    }
}
