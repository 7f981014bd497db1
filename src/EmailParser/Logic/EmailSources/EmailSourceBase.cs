using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlServerCe;
using System.IO;
using System.Text.RegularExpressions;
using System.Xml.Serialization;
using MailBee.Mime;

namespace EmailParser.Logic.EmailSources
{
    [Serializable]
    [XmlInclude(typeof(EmailSourceFileSystemFolder))]
    [XmlInclude(typeof(EmailSourceIMAP))]
    [XmlInclude(typeof(EmailSourceOutlookFolder))]
    [XmlInclude(typeof(EmailSourceEmpty))]
    [XmlInclude(typeof(EmailSourcePOP))]
    public abstract class EmailSourceBase
    {
        #region fields

        /// <summary>
        /// Upper bound on stored emails per source enforced by LimitNumberOfEmailsInDb. It is a
        /// const, so it is never serialized whatever the attribute says.
        /// </summary>
        [XmlIgnore]
        private const Int32 c_max_number_of_mails_in_db = 4096;

        #region source config

        /// <summary>
        /// Thread based mutex for access the storage database of this email source.
        /// </summary>
        public object email_storage_mutex = new object();

        /// <summary>
        /// The email source is enabled.
        /// </summary>
        public Boolean enabled { get; set; } = true;

        /// <summary>
        /// Email address.
        /// </summary>
        public String email_address { get; set; }

        public Int32 id { get; set; }

        public Boolean ignore_emails_older_than_is_enabled { get; set; }

        /// <summary>
        /// DateTime.MinValue keeps every email when the age cut-off is turned on but no date has
        /// been chosen.
        /// </summary>
        public DateTime ignore_emails_older_than { get; set; } = DateTime.MinValue;

        public Boolean process_newer_messages_first { get; set; }

        /// <summary>
        /// Default batch size used when a configuration does not set one.
        /// </summary>
        public Int32 process_up_to_n_emails_each_time { get; set; } = 50;

        public List<EmailFilter> email_filters { get; set; }

        public Boolean add_attachment_content_to_body { get; set; }

        public Boolean add_attachment_content_file_filter_enabled { get; set; }

        public String add_attachment_content_file_filter { get; set; } = Strings.Get(97958);

        #endregion

        #endregion

        public EmailSourceBase()
        {
            // Zero is the id before one is assigned. It also names the database folder, so sources
            // left at zero would share one database.
            this.id = 0;
            this.email_filters = new List<EmailFilter>();
        }

        /// <summary>
        /// Runtime-only message, kept out of the XML configuration.
        /// </summary>
        [XmlIgnore]
        public EmailMessage output_email;

        /// <summary>
        /// Returns a deep copy of the email source base object.
        /// </summary>
        public EmailSourceBase Clone() { return (EmailSourceBase)ObjectCopier.DeepClone(this); }

        /// <summary>
        /// Create the storage database for this email source configuration if needed.
        /// </summary>
        public void GetOrCreateDb()
        {
            // A disabled source gets no database and changes no status text.
            if (!this.enabled) return;

            // Marks this source as the one being worked on. It is set back to -1 once the database
            // has been checked.
            MainForm.SetWorkingEmailSourceId(this.id);
            MainForm.SetStatusBarLabel("", MainForm.MessageType.general);
            MainForm.SetStatusBarLabel(Strings.Get(91777) + this.email_address, MainForm.MessageType.title);

            // Protect operations that use db for multithreading.
            lock (this.email_storage_mutex)
            {
                // Opening the connection also creates the schema and fixes the stored source id,
                // so this call alone brings the database up to date.
                using (SqlCeConnection cn = this.GetDbConnection())
                using (SqlCeCommand command = new SqlCeCommand(Strings.Get(91836), cn))
                {
                    Int32 rows_count = (int)command.ExecuteScalar();
                    // Zero rows shows no count. One row and several rows use different wording.
                    if (rows_count == 1)
                        MainForm.SetStatusBarLabel(Strings.Get(91931), MainForm.MessageType.general);
                    else if (rows_count > 1)
                        MainForm.SetStatusBarLabel(rows_count.ToString() + Strings.Get(91986), MainForm.MessageType.general);
                }
            }
            // Called after the storage lock has been released.
            ResetStaleItems();

            MainForm.SetWorkingEmailSourceId(-1);
        }

        /// <summary>
        /// Initialize and ensure the storage database schema.
        /// Returns an open connection to the storage database created.
        /// </summary>
        public SqlCeConnection GetDbConnection()
        {
            // Any failure on the way, including creating the folder or schema, returns null
            // instead of a connection. On success the caller owns the open connection and must
            // dispose it.
            try
            {
                String database_folder      = AppFolders.DatabasesFolder;
                String separator            = Strings.Get(77379);
                String database_directory   = String.Concat(database_folder, separator, this.id.ToString(), Strings.Get(77379));
                String database_filename    = database_directory + Strings.Get(92043);
                String connection_string    = String.Concat(Strings.Get(92068), database_filename, Strings.Get(92093));

                // The schema is built only when the database file is missing. An existing file is
                // never re-checked, so schema changes reach only new databases.
                if (!File.Exists(database_filename))
                {
                    if (!Directory.Exists(database_directory)) Directory.CreateDirectory(database_directory);
                    // CreateDatabase fails if the file exists, so it runs only on this branch.
                    new SqlCeEngine(connection_string).CreateDatabase();

                    using (SqlCeConnection cn = new SqlCeConnection(connection_string))
                    {
                        cn.Open();
                        // The ten schema commands run in this order on one connection. Later ones
                        // may refer to tables made by earlier ones, so keep the order when
                        // editing.
                        using (SqlCeCommand command = new SqlCeCommand(Strings.Get(92140), cn)) command.ExecuteNonQuery();
                        using (SqlCeCommand command = new SqlCeCommand(Strings.Get(92241), cn)) command.ExecuteNonQuery();
                        using (SqlCeCommand command = new SqlCeCommand(Strings.Get(92961), cn)) command.ExecuteNonQuery();
                        using (SqlCeCommand command = new SqlCeCommand(Strings.Get(93295), cn)) command.ExecuteNonQuery();
                        using (SqlCeCommand command = new SqlCeCommand(Strings.Get(93457), cn)) command.ExecuteNonQuery();
                        using (SqlCeCommand command = new SqlCeCommand(Strings.Get(93595), cn)) command.ExecuteNonQuery();
                        using (SqlCeCommand command = new SqlCeCommand(Strings.Get(93791), cn)) command.ExecuteNonQuery();
                        using (SqlCeCommand command = new SqlCeCommand(Strings.Get(93941), cn)) command.ExecuteNonQuery();
                        using (SqlCeCommand command = new SqlCeCommand(Strings.Get(94103), cn)) command.ExecuteNonQuery();
                        using (SqlCeCommand command = new SqlCeCommand(Strings.Get(94431), cn)) command.ExecuteNonQuery();
                        cn.Close();
                    }
                }

                SqlCeConnection cn2 = null;
                try { cn2 = new SqlCeConnection(connection_string); }
                catch (Exception ex) { MainForm.SetStatusBarLabel(ex.ToString(), MainForm.MessageType.general); }

                // A file in an older engine format cannot be opened directly. It is upgraded in
                // place, then opened once more. A second failure leaves through the outer catch.
                try { cn2.Open(); }
                catch (SqlCeInvalidDatabaseFormatException)
                {
                    new SqlCeEngine(connection_string).Upgrade();
                    cn2.Open();
                }

                // -1 means the id query returned no row, which an id taken from this.id never
                // equals in normal use.
                Int32 stored_id = -1;
                using (SqlCeCommand cmd = new SqlCeCommand(Strings.Get(94755), cn2))
                using (SqlCeDataReader reader = cmd.ExecuteReader(CommandBehavior.SingleRow))
                {
                    while (reader.Read()) stored_id = reader.GetInt32(0);
                }

                // A new or empty database gets this source's id written once.
                if (stored_id == -1) // No rows in the source table
                {
                    using (SqlCeCommand cmd = new SqlCeCommand(Strings.Get(94812), cn2))
                    {
                        cmd.Parameters.AddWithValue(Strings.Get(89559), this.id);
                        cmd.ExecuteNonQuery();
                    }
                }
                else if (stored_id != this.id)
                {
                    using (SqlCeCommand cmd2 = new SqlCeCommand(Strings.Get(94911), cn2))
                    {
                        cmd2.Parameters.AddWithValue(Strings.Get(89559), this.id);
                        cmd2.ExecuteNonQuery();
                    }
                    using (SqlCeCommand cmd3 = new SqlCeCommand(Strings.Get(95000), cn2))
                    {
                        cmd3.Parameters.AddWithValue(Strings.Get(89559), this.id);
                        cmd3.ExecuteNonQuery();
                    }
                }
                return cn2;
            }
            catch { return null; }
        }

        /// <summary>
        /// Deletes the storage database folder of this email source.
        /// </summary>
        public void DeleteDbFolder()
        {
            // Removes the whole folder recursively. Any error, including a folder that does not
            // exist, is ignored.
            try
            {
                String database_folder = AppFolders.DatabasesFolder;
                String separator = Strings.Get(77379);
                // Builds the same folder path as GetDbConnection, but without the trailing
                // separator.
                Directory.Delete(String.Concat(database_folder, separator, this.id.ToString()), true);
            }
            catch { }
        }

        public abstract void FinishFetcher();

        /// <summary>
        /// Sets the email's read flag on the server, where the source has one.
        /// </summary>
        public abstract void Requeue(EmailMessage email_source);

        /// <summary>
        /// Removes the email from the source it came from, found by its uid.
        /// </summary>
        public abstract void delete_emails(EmailMessage email);

        public void ResetStaleItems() => ResetIsProcessedStatuses();

        public abstract void ProcessEmails();
        public abstract void TestConnection();

        /// <summary>
        /// Order of the table names is what callers see. Derived sources can extend the list.
        /// </summary>
        public virtual List<String> GetDbTables()
        {
            List<String> tables = new List<String>();
            tables.Add(Strings.Get(1640));
            tables.Add(Strings.Get(1649));
            tables.Add(Strings.Get(1654));
            tables.Add(Strings.Get(1659));
            tables.Add(Strings.Get(1666));
            tables.Add(Strings.Get(2206));
            tables.Add(Strings.Get(254));
            tables.Add(Strings.Get(2240));
            tables.Add(Strings.Get(2215));
            return tables;
        }

        /// <summary>
        /// Keeps at most c_max_number_of_mails_in_db emails. With 4100 stored, 4 are removed,
        /// chosen by the query built below. Every error is swallowed, so a partial run leaves some
        /// emails removed and others not.
        /// </summary>
        public void LimitNumberOfEmailsInDb()
        {
            Int32 num_emails_stored = 0;
            Int32 num_excess_emails = 0;
            lock (this.email_storage_mutex)
            {
                try
                {
                    using (SqlCeConnection cn = this.GetDbConnection())
                    {
                        // Find out how many emails we have.
                        using (SqlCeCommand cmd0 = new SqlCeCommand(Strings.Get(95101), cn))
                        {
                            // At exactly 4096 stored the excess is 0, so the return at the check
                            // below handles it.
                            num_emails_stored = (int)cmd0.ExecuteScalar();

                            // Do we need to do anything?
                            if (num_emails_stored < c_max_number_of_mails_in_db) return;

                            // How many emails do we need to delete?
                            num_excess_emails = num_emails_stored - c_max_number_of_mails_in_db;
                        }

                        // If nothing to delete then return.
                        List<String> uids = new List<String>();
                        if (num_excess_emails < 1) return;

                        // Get the Uids that should be deleted.
                        using (SqlCeCommand cmd1 = new SqlCeCommand(Strings.Get(95192) + num_excess_emails.ToString() + Strings.Get(95215), cn))
                        {
                            SqlCeDataReader dbread = cmd1.ExecuteReader();
                            while (dbread.Read()) { uids.Add(dbread.GetValue(0) as String); }
                        }

                        // For each uid, a row is removed, a second record is written with true and
                        // two empty values, and then the stored message file is deleted. Nothing
                        // runs in a transaction, so a failure stops the loop part way.
                        foreach (String uid in uids)
                        {
                            using (SqlCeCommand command = new SqlCeCommand(Strings.Get(87891), cn))
                            {
                                command.Parameters.AddWithValue(Strings.Get(87882), uid);
                                command.ExecuteNonQuery();
                            }

                            using (SqlCeCommand command = new SqlCeCommand(Strings.Get(95336), cn))
                            {
                                command.Parameters.AddWithValue(Strings.Get(87882), uid);
                                command.Parameters.AddWithValue(Strings.Get(89492), true);
                                command.Parameters.AddWithValue(Strings.Get(88453), "");
                                command.Parameters.AddWithValue(Strings.Get(88587), "");
                                command.ExecuteNonQuery();
                            }

                            // The path is the database folder, then the source id, then uid plus
                            // the file extension, the same layout SetIsProcessed uses.
                            String file_name = String.Concat(new String[] { AppFolders.DatabasesFolder, Strings.Get(77379), this.id.ToString(), Strings.Get(77379), uid, Strings.Get(4598) });
                            if (File.Exists(file_name)) { File.Delete(file_name); }
                        }
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// Clear 'is_processed' statuses if have failed with exception.
        /// </summary>
        public void ResetIsProcessedStatuses()
        {
            // Puts emails left marked as processing back to not processed. Any error rolls back
            // and is rethrown to the caller.
            lock (this.email_storage_mutex)
            {
                using (SqlCeConnection cn = this.GetDbConnection())
                {
                    SqlCeTransaction trans = cn.BeginTransaction();
                    try
                    {
                        // All uids are read before any update, so the reader is closed before the
                        // same table is written.
                        List<String> uids = new List<String>();

                        // Get uids that are processing.
                        using (SqlCeCommand cmd1 = new SqlCeCommand(Strings.Get(95496), cn))
                        using (SqlCeDataReader dbr = cmd1.ExecuteReader())
                        {
                            while (dbr.Read()) { uids.Add(dbr.GetString(0)); }
                        }

                        // Set to not processed.
                        foreach (String uid in uids)
                        {
                            using (SqlCeCommand cmd2 = new SqlCeCommand(Strings.Get(95581), cn))
                            {
                                cmd2.Parameters.AddWithValue(Strings.Get(87882), uid);
                                cmd2.ExecuteNonQuery();
                            }
                        }

                        trans.Commit();
                    }
                    catch (Exception ex) { trans.Rollback(); throw ex; }
                    finally { trans.Dispose(); }
                }
            }
        }

        /// <summary>
        /// Returns all unprocessed email uids currently stored in the storage database.
        /// </summary>
        public String[] GetUnprocessedUids()
        {
            // Both queries run under one lock, so writers going through this mutex cannot change
            // the rows between the count and the read.
            String[] uids;
            lock (this.email_storage_mutex)
            {
                using (SqlCeConnection cn = this.GetDbConnection())
                {
                    Int32 num_unprocessed_mails;
                    using (SqlCeCommand cmd = new SqlCeCommand(Strings.Get(96121), cn))
                    {
                        num_unprocessed_mails = (int)cmd.ExecuteScalar();
                    }
                    // The array is sized from the count query. With no unprocessed mail it is
                    // empty, never null.
                    uids = new String[num_unprocessed_mails];
                    using (SqlCeCommand cmd2 = new SqlCeCommand(Strings.Get(96176), cn))
                    using (SqlCeDataReader dbread = cmd2.ExecuteReader())
                    {
                        Int32 i = 0;
                        while (dbread.Read()) uids[i++] = dbread.GetString(0);
                    }
                }
            }
            return uids;
        }

        /// <summary>
        /// Updates the stored state of the given emails and removes their stored files.
        /// </summary>
        public void SetIsProcessed(List<string> uids)
        {
            // Each uid gets its own transaction. An exception rolls back only the current uid and
            // stops the loop, so uids handled earlier stay committed.
            lock (this.email_storage_mutex)
            {
                using (SqlCeConnection cn = this.GetDbConnection())
                {
                    foreach (String uid in uids)
                    {
                        SqlCeTransaction trans = cn.BeginTransaction();
                        try
                        {
                            using (SqlCeCommand cmd = new SqlCeCommand(Strings.Get(87891), cn, trans))
                            {
                                cmd.Parameters.AddWithValue(Strings.Get(87882), uid);
                                cmd.ExecuteNonQuery();
                            }

                            using (SqlCeCommand cmd2 = new SqlCeCommand(Strings.Get(87815), cn, trans))
                            {
                                cmd2.Parameters.AddWithValue(Strings.Get(87882), uid);
                                cmd2.ExecuteNonQuery();
                            }

                            // The file is deleted before Commit. If the delete throws, that uid's
                            // database changes are rolled back too.
                            string[] strings_to_combine = new string[6] { AppFolders.DatabasesFolder, Strings.Get(77379), this.id.ToString(), Strings.Get(77379), uid, Strings.Get(4598) };
                            String file_name = String.Concat(strings_to_combine);
                            if (File.Exists(file_name)) { File.Delete(file_name); }

                            trans.Commit();
                        }
                        catch (Exception ex) { trans.Rollback(); throw ex; }
                        finally { trans.Dispose(); }
                    }
                }
            }
        }

        /// <summary>
        /// Sets the read flag of the given emails in the storage database.
        /// </summary>
        public void MarkAsRead(List<String> uids, Boolean read)
        {
            // One update per uid with no transaction, so an error leaves the earlier uids already
            // changed.
            lock (this.email_storage_mutex)
            {
                using (SqlCeConnection cn = this.GetDbConnection())
                {
                    foreach (String uid in uids)
                    {
                        using (SqlCeCommand cmd = new SqlCeCommand(Strings.Get(96221), cn))
                        {
                            cmd.Parameters.AddWithValue(Strings.Get(87882), uid);
                            cmd.Parameters.AddWithValue(Strings.Get(96346), read);
                            cmd.ExecuteNonQuery();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Uses the same query as ResetIsProcessedStatuses, so both see the same set of processing
        /// emails.
        /// </summary>
        public List<String> GetProcessingUids()
        {
            List<String> uids = new List<String>();
            lock (this.email_storage_mutex)
            {
                using (SqlCeConnection cn = this.GetDbConnection())
                using (SqlCeCommand cmd = new SqlCeCommand(Strings.Get(95496), cn))
                using (SqlCeDataReader dbread = cmd.ExecuteReader())
                {
                    while (dbread.Read()) { uids.Add(dbread.GetString(0)); }
                }
            }
            return uids;
        }

        /// <summary>
        /// No lock is taken here. The EmailMessage constructor does its own loading.
        /// </summary>
        public EmailMessage GetEmailFromDb(String uid)
        {
            return new EmailMessage(this, uid);
        }

        /// <summary>
        /// Returns matching uids in the chosen order. Cancellation is checked only once, before the
        /// query is built.
        /// </summary>
        public List<String> SearchEmails(EmailWhereCondition ewc, DoWorkEventArgs e, BackgroundWorker worker)
        {
            List<String> uids = new List<String>();
            lock (this.email_storage_mutex)
            {
                using (SqlCeConnection cn = this.GetDbConnection())
                {
                    // where_columns and where_values are parallel lists. Index i of one must pair
                    // with index i of the other when they are bound as parameters.
                    List<string> where_columns = new List<string>();

                    List<object> where_values = new List<object>();

                    if (e.Cancel || worker.CancellationPending) return new List<String>();

                    string subquery_part3 = "";
                    // A disabled filter counts as None. A condition with an empty value also
                    // counts as None, so an empty search string matches everything.
                    EmailWhereCondition.TimePeriod timePeriod = ewc.time_period_enabled == false ? EmailWhereCondition.TimePeriod.None : ewc.time_period;
                    EmailWhereCondition.WhereCondition whereCondition = ewc.wherecondition_enabled == false || ewc.wherecondition_value.Length == 0 ? EmailWhereCondition.WhereCondition.None : ewc.wherecondition;
                    // The time filter is added first and the text condition second, so their SQL
                    // parts and parameters stay in the same order.
                    if (whereCondition != EmailWhereCondition.WhereCondition.None || timePeriod != EmailWhereCondition.TimePeriod.None)
                    {
                        switch (timePeriod)
                        {
                            case EmailWhereCondition.TimePeriod.Today:
                                // Today runs from 00:00:00 to 23:59:59 local time. Values in the
                                // last second of the day, past 23:59:59, fall outside.
                                DateTime from_date_local0 = DateTime.Now.Date;
                                DateTime to_date_local0 = DateTime.Now.Date.Add(new TimeSpan(23, 59, 59));
                                subquery_part3 += Strings.Get(96381);
                                where_columns.Add(Strings.Get(96515));
                                where_values.Add(from_date_local0);
                                where_columns.Add(Strings.Get(96538));
                                where_values.Add(to_date_local0);
                                break;
                            case EmailWhereCondition.TimePeriod.Last7Days:
                                // Date is taken after subtracting, so the cutoff is always
                                // midnight at the start of the seventh day back, whatever the time
                                // of day now.
                                DateTime sevendays = DateTime.Now.Subtract(new TimeSpan(7, 0, 0, 0)).Date;
                                subquery_part3 += Strings.Get(96557);
                                where_columns.Add(Strings.Get(96630));
                                where_values.Add(sevendays);
                                break;
                            case EmailWhereCondition.TimePeriod.Last30Days:
                                DateTime thirtydays = DateTime.Now.Subtract(new TimeSpan(30, 0, 0, 0)).Date;
                                subquery_part3 += Strings.Get(96657);
                                where_columns.Add(Strings.Get(96732));
                                where_values.Add(thirtydays);
                                break;
                            case EmailWhereCondition.TimePeriod.Between:
                                DateTime from_date_local1 = ewc.time_period_from.Date;
                                // Both ends are widened to whole days. A range from one day to the
                                // same day covers that full day.
                                DateTime to_date_local = ewc.time_period_to.Date.Add(new TimeSpan(23, 59, 59));
                                subquery_part3 += Strings.Get(96761);
                                where_columns.Add(Strings.Get(96927));
                                where_values.Add(from_date_local1);
                                where_columns.Add(Strings.Get(96964));
                                where_values.Add(to_date_local);
                                break;
                        }

                        switch (whereCondition)
                        {
                            case EmailWhereCondition.WhereCondition.None:
                                break;
                            case EmailWhereCondition.WhereCondition.EmailBodyContains:
                                subquery_part3 += Strings.Get(97001);
                                where_columns.Add(Strings.Get(97068));
                                // The same string goes on both sides of the value. The value is
                                // passed as a parameter and never spliced into the SQL.
                                where_values.Add(Strings.Get(97107) + ewc.wherecondition_value + Strings.Get(97107));
                                break;
                            case EmailWhereCondition.WhereCondition.SubjectContains:
                                subquery_part3 += Strings.Get(97110);
                                where_columns.Add(Strings.Get(97068));
                                where_values.Add(Strings.Get(97107) + ewc.wherecondition_value + Strings.Get(97107));
                                break;
                            case EmailWhereCondition.WhereCondition.SenderAddressContains:
                                subquery_part3 += Strings.Get(97185);
                                where_columns.Add(Strings.Get(97068));
                                where_values.Add(Strings.Get(97107) + ewc.wherecondition_value + Strings.Get(97107));
                                break;
                            case EmailWhereCondition.WhereCondition.ProcessingResultContains:
                                subquery_part3 += Strings.Get(97258);
                                where_columns.Add(Strings.Get(97068));
                                where_values.Add(Strings.Get(97107) + ewc.wherecondition_value + Strings.Get(97107));
                                break;
                        }
                    }

                    // Only one ordering is used. Email sort overrides time sort, which overrides
                    // condition sort, because each later check overwrites orderby.
                    String orderby = "";

                    if (ewc.wherecondition_sortby_is_enabled != EmailWhereCondition.SortOrder.None)
                    {
                        if (ewc.wherecondition_sortby_is_enabled == EmailWhereCondition.SortOrder.Ascending) orderby = Strings.Get(97331);
                        else orderby = Strings.Get(97372);
                    }

                    if (ewc.timeperiod_sortby_is_enabled != EmailWhereCondition.SortOrder.None)
                    {
                        if (ewc.timeperiod_sortby_is_enabled == EmailWhereCondition.SortOrder.Ascending) orderby = Strings.Get(97415);
                        else orderby = Strings.Get(97436);
                    }

                    if (ewc.email_sortby_is_enabled != EmailWhereCondition.SortOrder.None)
                    {
                        if (ewc.email_sortby_is_enabled == EmailWhereCondition.SortOrder.Ascending) orderby = Strings.Get(97459);
                        else orderby = Strings.Get(97482);
                    }

                    String query = Strings.Get(97507);

                    // The WHERE text and ORDER BY are appended only when present, so an empty
                    // search returns every row unordered.
                    if (subquery_part3.Length > 0) { query = String.Concat(query, Strings.Get(2335), subquery_part3); }
                    if (orderby.Length > 0) { query = String.Concat(query, Strings.Get(97588), orderby); }

                    using (SqlCeCommand cmd = new SqlCeCommand(query, cn))
                    {
                        for (Int32 _wc = 0; _wc < where_columns.Count; _wc++) { cmd.Parameters.AddWithValue(where_columns[_wc], where_values[_wc]); }
                        using (SqlCeDataReader dbread = cmd.ExecuteReader())
                        {
                            while (dbread.Read()) { uids.Add(dbread.GetString(0)); }
                        }
                    }
                }
            }
            return uids;
        }

        /// <summary>
        /// Appends text pulled from Word and PDF attachments, plus the text of HTML body parts, to
        /// the stored body, then saves. Nothing is saved when nothing was collected.
        /// </summary>
        protected void AddAttachmentContentToBody(EmailMessage email_source, MailMessage mail_message)
        {
            String attachments_contents = "";

            foreach (Attachment attachment in mail_message.Attachments)
            {
                #region only some attachments
                if (this.add_attachment_content_file_filter_enabled)
                {
                    // The user's filter is escaped first, so only the characters swapped back
                    // afterwards keep a special meaning.
                    String rexp0 = Strings.Get(97609) + Regex.Escape(this.add_attachment_content_file_filter).Replace(Strings.Get(97612), Strings.Get(97617)).Replace(Strings.Get(97622), Strings.Get(110)) + Strings.Get(97627);
                    if (!Regex.IsMatch(attachment.Name, rexp0, RegexOptions.IgnoreCase)) continue;
                }
                #endregion
                MainForm.SetStatusBarLabel(Strings.Get(97630) + attachment.Name + Strings.Get(97711), MainForm.MessageType.general);
                // Word is tested before PDF and each branch ends with continue, so a name matching
                // both goes to Word. Other attachment types add nothing.
                if (Regex.IsMatch(attachment.Name, Strings.Get(97742), RegexOptions.IgnoreCase)) // will attempt to handle word documents
                {
                    // The header naming the attachment is added before conversion, so it stays
                    // even when conversion fails.
                    attachments_contents += Strings.Get(97761) + attachment.Name + Strings.Get(97770);
                    // The temp file has a fixed name and is overwritten on each save, so two
                    // conversions must not run at the same time. If conversion throws, the file is
                    // left and the error is only shown.
                    try { String filename0 = Path.GetTempPath() + Strings.Get(97785); attachment.Save(filename0, true); attachments_contents += C.convert2txt_word(filename0); File.Delete(filename0); } catch (Exception ex) { MainForm.SetStatusBarLabel(ex.Message, MainForm.MessageType.error); }
                    continue;
                }
                if (Regex.IsMatch(attachment.Name, Strings.Get(97794), RegexOptions.IgnoreCase)) // will attempt to handle pdf documents
                {
                    attachments_contents += Strings.Get(97761) + attachment.Name + Strings.Get(97770);
                    try { String filename1 = Path.GetTempPath() + Strings.Get(97813); attachment.Save(filename1, true); attachments_contents += C.convert2txt_pdf_oxy(filename1); File.Delete(filename1); } catch (Exception ex) { MainForm.SetStatusBarLabel(ex.Message, MainForm.MessageType.error); }
                    continue;
                }
            }

            // Text from HTML body parts is added even when no attachment matched.
            foreach (TextBodyPart html_text_part in mail_message.BodyParts) { if (html_text_part.IsHtml) { attachments_contents += html_text_part.Text; } }

            if (attachments_contents.Length > 0)
            {
                email_source.body += attachments_contents;
                System.Collections.Specialized.NameValueCollection flexiFields = email_source.flexi_fields;
                // Both flexi fields get the same text appended: this one as plain text, the next
                // one HTML-encoded with the two replacements applied.
                flexiFields[Strings.Get(2206)] = flexiFields[Strings.Get(2206)] + attachments_contents;
                flexiFields = email_source.flexi_fields;
                flexiFields[Strings.Get(254)] = flexiFields[Strings.Get(254)] + System.Net.WebUtility.HtmlEncode(attachments_contents).Replace(Strings.Get(4616), Strings.Get(20004)).Replace(Strings.Get(273), Strings.Get(2335));
                Boolean b = email_source.Save();
            }
        }

        /// <summary>
        /// Loads whole messages for the given uids in one query. An empty list returns early
        /// because the filter would be empty.
        /// </summary>
        public List<EmailMessage> GetEmailsFromDb(List<String> uids)
        {
            List<EmailMessage> list = new List<EmailMessage>();
            if (uids.Count == 0) return list;

            // Build query.
            String filter = "";
            // Each uid is put into the SQL as a quoted literal with single quotes doubled, so a
            // uid containing a quote still forms one literal.
            foreach (String uid in uids) { if (filter.Length == 0) filter += Strings.Get(97862) + uid.Replace("'", "''") + Strings.Get(97877); else filter += Strings.Get(97880) + uid.Replace("'", "''") + Strings.Get(97877); }

            lock (this.email_storage_mutex)
            {
                // Get an open Db connection.
                using (SqlCeConnection cn = this.GetDbConnection())
                // Prepare db command.
                using (SqlCeCommand cdb = new SqlCeCommand(Strings.Get(97903) + filter, cn))
                using (SqlCeDataReader db_read = cdb.ExecuteReader())
                {
                    while (db_read.Read())
                    {
                        // The column indexes 0 to 12 must match the column order of the query
                        // text. Any column added or reordered there must be mapped here too.
                        EmailMessage email = new EmailMessage();
                        email.Uid = db_read.GetString(0);
                        email.events = db_read.GetString(1);
                        email.index_on_server = db_read.GetInt32(2);
                        email.is_processed = db_read.GetBoolean(3);
                        email.received_date_time = db_read.GetDateTime(4);
                        email.from = db_read.GetString(5);
                        email.to = db_read.GetString(6);
                        email.cc = db_read.GetString(7);
                        email.bcc = db_read.GetString(8);
                        email.subject = db_read.GetString(9);
                        email.body = db_read.GetString(10);
                        email.body_html = db_read.GetString(11);
                        email.sent_date_time = db_read.GetDateTime(12);
                        list.Add(email);
                    }
                }
            }
            return list;
        }

        // The names the engine (OB, VS), EmailData, the processes and the sources call.
        public void D() => ProcessEmails();
        public void V() => LimitNumberOfEmailsInDb();
        public List<String> N() => new List<String>(GetUnprocessedUids());
        public EmailMessage L(String uid) => GetEmailFromDb(uid);
        public virtual SqlCeConnection J() => GetDbConnection();
        public List<String> T() => GetDbTables();
        public void E() => FinishFetcher();
        protected String[] get_all_mail_source_messages_uids() => SearchEmails(new EmailWhereCondition(), new DoWorkEventArgs(null), new BackgroundWorker()).ToArray();
        protected String[] GetProcessedUIDs() => get_all_mail_source_messages_uids();
        protected void ProcessAttachments(EmailMessage email_source, MailMessage mail_message) => AddAttachmentContentToBody(email_source, mail_message);
    }
}
