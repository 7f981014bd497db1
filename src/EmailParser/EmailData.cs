/*
 * Holds one email and keeps it in step with a per-source store: a row in EmailTable, key/value
 * rows in ExtraItemTable and a .eml file, all keyed by uid. One constructor reads a stored email
 * back, and another imports a MailBee message by deleting any old rows for the uid and inserting
 * fresh ones inside one transaction. A third wraps external message bytes, and the fourth builds
 * an in-memory draft; those two have no source, so nothing touches storage. extra_items is the
 * shared field collection that the constructors fill and extract_data writes back, and every
 * storage access takes source.email_storage_mutex first. raw reads the .eml file or rebuilds a
 * message, and attachments, raw_xml and message parse it again on each access.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data;
using EmailParser.Logic;

namespace EmailParser
{
    public class EmailData
    {
        string uid;
        int _index_on_server;
        bool _is_processed;
        DateTime _received_date_time;
        DateTime _sent_date_time;
        string _from;
        string _to;
        string _cc;
        string _bcc;
        string _subject;
        string _body;
        string _body_html;
        string _events;
        /// <summary>
        /// Null for external and draft instances; every storage method checks it and does nothing,
        /// or falls back to in-memory data, when it is null.
        /// </summary>
        EmailParser.Logic.EmailSources.EmailSourceBase source;
        /// <summary>
        /// Message bytes given to the byte[] constructor; raw returns them when there is no source.
        /// </summary>
        byte[] _external_raw;

        /// <summary>
        /// Named fields extracted from the message (subject, addresses, bodies, timestamps) plus
        /// any extra analysis items. extract_data writes them to ExtraItemTable, and the Fields
        /// alias and SaveCollection can replace the whole collection.
        /// </summary>
        public System.Collections.Specialized.NameValueCollection extra_items = new System.Collections.Specialized.NameValueCollection();

        // load from email storage
        public EmailData(EmailParser.Logic.EmailSources.EmailSourceBase source, string uid)
        {
            // Assigned before the lock below, because the lock object and the connection both come
            // from the source.
            this.source = source;

            // Uid is set from the argument rather than from the row, so column 0 of the select is
            // never read.
            Uid = uid;

            // Holding the source's mutex keeps this read from interleaving with an import, update
            // or delete of the same store.
            lock (source.email_storage_mutex)
            using (var sqlc = source.J())
            {
                // Only these EmailTable columns exist, so to, cc, bcc and body_html are not loaded
                // and keep their default null values on this path.
                using (var cmd = new System.Data.SqlServerCe.SqlCeCommand("select uid, events, index_on_server,is_processed,received_date_time,[from],subject,body,sent_date_time from EmailTable where uid=@uid", sqlc))
                {
                    cmd.Parameters.Add("@uid", uid);
                    // SingleRow is enough because uid is the lookup key; the ordinals below follow
                    // the order of the select list, with 1 as events and 8 as sent_date_time.
                    using (var r = cmd.ExecuteReader(System.Data.CommandBehavior.SingleRow))
                    {
                        // resultset not empty
                        r.Read();

                        events = r.GetString(1);
                        index_on_server = r.GetInt32(2);
                        is_processed = r.GetBoolean(3);
                        received_date_time = r.GetDateTime(4);
                        from = r.GetString(5);
                        subject = r.GetString(6);
                        body = r.GetString(7);
                        sent_date_time = r.GetDateTime(8);
                    }
                }


                // load extra analysis items
                using (var cmd_ei = new System.Data.SqlServerCe.SqlCeCommand("select [key], [value] from ExtraItemTable where uid=@uid", sqlc))
                {
                    cmd_ei.Parameters.Add("@uid", uid);
                    using (var r_ei = cmd_ei.ExecuteReader())
                    {
                        // Cleared so that only the stored rows, plus the defaults added below,
                        // make up the collection.
                        extra_items.Clear();
                        while (r_ei.Read())
                        {
                            // The indexer setter replaces any earlier value for the same key, so
                            // if a key appears twice the last row read wins.
                            extra_items[r_ei.GetString(0)] = r_ei.GetString(1);
                        }
                    }
                }

                
                // Keys are taken once, before the defaults are added. Each of the nine standard
                // keys with no stored row gets an empty string, so callers can always index them
                // after a load.
                var all_keys = extra_items.AllKeys.ToList();
                if (!all_keys.Exists(k => k == StandardFieldKeys.Subject))
                    extra_items[StandardFieldKeys.Subject] = "";
                if (!all_keys.Exists(k => k == StandardFieldKeys.FromAddress))
                    extra_items[StandardFieldKeys.FromAddress] = ""; // from address
                if (!all_keys.Exists(k => k == StandardFieldKeys.ToAddress))
                    extra_items[StandardFieldKeys.ToAddress] = ""; // to address
                if (!all_keys.Exists(k => k == StandardFieldKeys.Cleaned_Body))
                    extra_items[StandardFieldKeys.Cleaned_Body] = "";
                if (!all_keys.Exists(k => k == StandardFieldKeys.BodyHtml))
                    extra_items[StandardFieldKeys.BodyHtml] = "";
                if (!all_keys.Exists(k => k == StandardFieldKeys.CC))
                    extra_items[StandardFieldKeys.CC] = ""; //cc
                if (!all_keys.Exists(k => k == StandardFieldKeys.BCC))
                    extra_items[StandardFieldKeys.BCC] = ""; //bcc
                if (!all_keys.Exists(k => k == StandardFieldKeys.Timestamp_Sent))
                    extra_items[StandardFieldKeys.Timestamp_Sent] = "";
                if (!all_keys.Exists(k => k == StandardFieldKeys.Timestamp_Received))
                    extra_items[StandardFieldKeys.Timestamp_Received] = "";


            } // done load from storage
        }

        // load from email - to email storage
        public EmailData(EmailParser.Logic.EmailSources.EmailSourceBase source, MailBee.Mime.MailMessage msg, string data_uid,bool init_process_status = false,int index_on_server=0,string events="",DateTime? received_datetime = null)
        {
            // This constructor imports a parsed message into storage and overwrites any earlier
            // copy with the same uid.
            this.source = source;

            lock (source.email_storage_mutex)
            using (var sqlc = source.J())
            using (var sqltransaction = sqlc.BeginTransaction())
            {
                // Any failure in the deletes, inserts or file write rolls back the whole
                // transaction and rethrows, so a half-written email never stays in the tables.
                try
                {
                    // remove existing (if any)
                    RemoveExistingData_Uncheckedtransaction(data_uid, sqlc, sqltransaction);

                    // The index is the EmailTable row count taken after the old rows are deleted.
                    // For example, re-importing one of 5 stored emails leaves 4 rows, so it gets
                    // index 4.
                    var index_on_server_local = GetNextEmailIndex_Uncheckedtransaction(sqlc);

                    DateTime received;
                    DateTime date;

                    // insert into EmailTable
                    using (var cmd = new System.Data.SqlServerCe.SqlCeCommand("insert into EmailTable (uid,events,index_on_server,is_processed,received_date_time,[from],subject,body,sent_date_time) "+
                        "values (@uid,@events,@index_on_server,@is_processed,@received_date_time,@from,@subject,@body,@sent_date_time)", sqlc, sqltransaction))
                    {
                        cmd.Parameters.Add("@uid", data_uid);
                        cmd.Parameters.Add("@events", events);
                        // New imports are always stored as unprocessed.
                        cmd.Parameters.Add("@is_processed", false);


                        // from
                        cmd.Parameters.Add("@from", msg.From.ToString());

                        // subject
                        cmd.Parameters.Add("@subject", msg.Subject);

                        // use replacement body if undefined
                        if (msg.BodyPlainText.Length == 0)
                            msg.MakePlainBodyFromHtmlBody();

                        // use replacement body_html if undefined
                        if (msg.BodyHtmlText.Length == 0)
                            msg.BodyHtmlText = System.Net.WebUtility.HtmlEncode(msg.BodyPlainText).Replace("@", "_arobase_").Replace(".", "_dot_");

                        // body
                        cmd.Parameters.Add("@body", msg.BodyPlainText);

                        // A missing received time falls back to the local time of the import.
                        if (received_datetime.HasValue)
                            received = received_datetime.Value;
                        else
                            received = DateTime.Now;

                        // SQL Server CE datetime columns cannot hold the full DateTime range, so
                        // out-of-range values such as DateTime.MinValue are clamped to the
                        // SqlDateTime bounds to keep the insert from failing.
                        if (received < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
                            received = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
                        if (received > System.Data.SqlTypes.SqlDateTime.MaxValue.Value)
                            received = System.Data.SqlTypes.SqlDateTime.MaxValue.Value;

                        // received date+time
                        cmd.Parameters.Add("@received_date_time",received);

                        // The sent time is the message's own date, clamped to the same bounds as
                        // the received time.
                        date = msg.Date;

                        if (date < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
                            date = System.Data.SqlTypes.SqlDateTime.MinValue.Value;

                        if (date > System.Data.SqlTypes.SqlDateTime.MaxValue.Value)
                            date = System.Data.SqlTypes.SqlDateTime.MaxValue.Value;

                        // sent date+time
                        cmd.Parameters.Add("@sent_date_time",date);

                        cmd.Parameters.Add("@index_on_server", index_on_server_local);

                        cmd.ExecuteNonQuery();
                    } // done insert into EmailTable

                    // The in-memory fields mirror what was stored; to, cc, bcc and body_html are
                    // kept only here and in extra_items because EmailTable has no columns for
                    // them.
                    this.Uid = data_uid;
                    this.index_on_server = index_on_server_local;
                    this.is_processed = false;
                    this.received_date_time = received;
                    this.sent_date_time = date;
                    this.from = msg.From.ToString();
                    this.to = msg.To.ToString();
                    this.cc = msg.Cc.ToString();
                    this.bcc = msg.Bcc.ToString();
                    this.subject = msg.Subject;
                    this.body = msg.BodyPlainText;
                    this.body_html = msg.BodyHtmlText;
                    this.events = events;

                    // add items to the nvc
                    extra_items.Clear();
                    // Rebuilt from scratch so that stale keys from earlier use are dropped.
                    // FromAddress is the bare address (From.Email), while the from field and
                    // column hold From.ToString().
                    extra_items[StandardFieldKeys.Subject] = (msg.Subject);
                    extra_items[StandardFieldKeys.FromAddress] = (msg.From.Email); // from address
                    extra_items[StandardFieldKeys.ToAddress] = (msg.To.ToString()); // to address
                    extra_items[StandardFieldKeys.Cleaned_Body] = (msg.BodyPlainText);
                    extra_items[StandardFieldKeys.BodyHtml] = (msg.BodyHtmlText);
                    extra_items[StandardFieldKeys.CC] = (msg.Cc.ToString()); //cc
                    extra_items[StandardFieldKeys.BCC] = (msg.Bcc.ToString()); //bcc
                    // Both timestamps use the 14-digit yyyyMMddHHmmss form with the year first, so
                    // they sort correctly as text; they are the clamped values that were stored.
                    extra_items[StandardFieldKeys.Timestamp_Sent] = (date.ToString("yyyyMMddHHmmss"));
                    extra_items[StandardFieldKeys.Timestamp_Received] = (received.ToString("yyyyMMddHHmmss"));


                    // insert extra_items into ExtraItemTable
                    for(int index=0;index<extra_items.Count;index++)
                    using (var cmd = new System.Data.SqlServerCe.SqlCeCommand("insert into ExtraItemTable (uid,[key],[value]) values (@uid,@key,@value)", sqlc, sqltransaction))
                    {
                        // GetKey(index) and the int indexer read the same position, so each key is
                        // paired with its own value. If a key held several values, the indexer
                        // would return them joined by commas.
                        cmd.Parameters.Add("@key", extra_items.GetKey(index));
                        cmd.Parameters.Add("@value", extra_items[index]);
                        cmd.Parameters.Add("@uid", Uid);

                        cmd.ExecuteNonQuery();
                    }

                    
                    // save as attachment
                    var mem = new System.IO.MemoryStream();
                    // Setting raw writes the serialized message to the source's .eml file. This
                    // file write is not part of the database transaction, and _setRaw swallows its
                    // errors.
                    msg.SaveMessage(mem);
                    raw = mem.ToArray();

                    // commit changes
                    sqltransaction.Commit();
                }
                catch
                {
                    // Rollback undoes both the deletes and the inserts before the exception
                    // reaches the caller.
                    sqltransaction.Rollback();
                    throw;
                }
            }
        }

        // for external data
        public EmailData(byte[] bytes)
        {
            // With a null source, raw gives these bytes back, and extract_data and
            // check_delete_physical do nothing.
            this.source = null;
            // These bytes are kept unchanged; the parsed fields below may differ from them after
            // the body fallbacks are applied to msg.
            this._external_raw = bytes;
            var msg = new MailBee.Mime.MailMessage();
            // No Uid is set here, so it stays null; with no source, raw never needs it.
            msg.LoadMessage(bytes);


            index_on_server = 0;
            is_processed = false;
            // Unlike the import path, dates are taken as they are, with no clamping.
            received_date_time = msg.DateReceived;
            from = msg.From.ToString();
            to = msg.To.ToString();
            cc = msg.Cc.ToString();
            bcc = msg.Bcc.ToString();
            subject = msg.Subject;

            // A message with only an HTML body gets a plain body generated from that HTML.
            if (msg.BodyPlainText.Length == 0)
                msg.MakePlainBodyFromHtmlBody();

            body = msg.BodyPlainText;

            if (msg.BodyHtmlText.Length == 0)
                msg.BodyHtmlText = System.Net.WebUtility.HtmlEncode(msg.BodyPlainText).Replace("@", "_arobase_").Replace(".", "_dot_");

            body_html = msg.BodyHtmlText;
            sent_date_time = msg.Date;
            events = "";

            extra_items[StandardFieldKeys.Subject] = (msg.Subject);
            // Here FromAddress holds the full From.ToString(), not just the bare address as the
            // import path does.
            extra_items[StandardFieldKeys.FromAddress] = (msg.From.ToString()); // from address
            extra_items[StandardFieldKeys.ToAddress] = (msg.To.ToString()); // to address
            extra_items[StandardFieldKeys.Cleaned_Body] = (msg.BodyPlainText);
            extra_items[StandardFieldKeys.BodyHtml] = (msg.BodyHtmlText);
            extra_items[StandardFieldKeys.CC] = (msg.Cc.ToString()); //cc
            extra_items[StandardFieldKeys.BCC] = (msg.Bcc.ToString()); //bcc
            // Timestamps use the default DateTime.ToString format, which depends on the current
            // culture, not the 14-digit form that the import constructor stores.
            extra_items[StandardFieldKeys.Timestamp_Sent] = msg.Date.ToString(); //time
            extra_items[StandardFieldKeys.Timestamp_Received] = msg.DateReceived.ToString(); //time
        }

        // create new data
        public EmailData()
        {
            // With no source and no external bytes, raw rebuilds a message from the fields set
            // below.
            this.source = null;

            // The fixed uid "draft" is not used for storage, because every storage method returns
            // early when there is no source.
            Uid = "draft";
            index_on_server = 0;
            is_processed = false;
            received_date_time = DateTime.Now;
            sent_date_time = DateTime.Now;
            // raw passes from to a MailBee EmailAddress and to to an EmailAddressCollection, so
            // both start as address-shaped strings instead of being empty.
            from = "unknown_author@code_error.com";
            to = "unknown_author@code_error.com";
            cc = "";
            bcc = "";
            subject = "";
            body = "";
            body_html = "";
            events = "";

            extra_items[StandardFieldKeys.Subject] = "";
            extra_items[StandardFieldKeys.FromAddress] = (from); // from address
            extra_items[StandardFieldKeys.ToAddress] = (to); // to address
            extra_items[StandardFieldKeys.Cleaned_Body] = (body);
            extra_items[StandardFieldKeys.BodyHtml] = (body_html);
            extra_items[StandardFieldKeys.CC] = (cc); //cc
            extra_items[StandardFieldKeys.BCC] = (bcc); //bcc
            extra_items[StandardFieldKeys.Timestamp_Sent] = (sent_date_time.ToString()); //time
            extra_items[StandardFieldKeys.Timestamp_Received] = (received_date_time.ToString()); //time
        }

        /// <summary>
        /// Key for the EmailTable row, the ExtraItemTable rows and the .eml file name.
        /// </summary>
        public string Uid
        {
            get
            {
                return uid;
            }
            set
            {
                uid = value;
            }
        }

        public int index_on_server
        {
            get
            {
                return _index_on_server;
            }
            set
            {
                _index_on_server = value;
            }
        }

        public bool is_processed
        {
            get
            {
                return _is_processed;
            }
            set
            {
                _is_processed = value;
            }
        }

        public DateTime received_date_time
        {
            get
            {
                return _received_date_time;
            }
            set
            {
                _received_date_time = value;
            }
        }

        public DateTime sent_date_time
        {
            get
            {
                return _sent_date_time;
            }
            set
            {
                _sent_date_time = value;
            }
        }

        public string from
        {
            get
            {
                return _from;
            }
            set
            {
                _from = value;
            }
        }

        public string to
        {
            get
            {
                return _to;
            }
            set
            {
                _to = value;
            }
        }

        public string cc
        {
            get
            {
                return _cc;
            }
            set
            {
                _cc = value;
            }
        }

        public string bcc
        {
            get
            {
                return _bcc;
            }
            set
            {
                _bcc = value;
            }
        }

        public string subject
        {
            get
            {
                return _subject;
            }
            set
            {
                _subject = value;
            }
        }

        public string body
        {
            get
            {
                return _body;
            }
            set
            {
                _body = value;
            }
        }

        public string body_html
        {
            get
            {
                return _body_html;
            }
            set
            {
                _body_html = value;
            }
        }

        public string events
        {
            get
            {
                return _events;
            }
            set
            {
                _events = value;
            }
        }


        /// <summary>
        /// Runs inside the caller's transaction, so a later rollback restores both tables. A uid
        /// with no rows just deletes nothing.
        /// </summary>
        void RemoveExistingData_Uncheckedtransaction(string data_uid,System.Data.SqlServerCe.SqlCeConnection sqlc,System.Data.SqlServerCe.SqlCeTransaction sqltransaction)
        {
            // remove email data in EmailTable
            using (var cmd = new System.Data.SqlServerCe.SqlCeCommand("delete from EmailTable where uid=@uid", sqlc, sqltransaction))
            {
                cmd.Parameters.Add("@uid", data_uid);
                cmd.ExecuteNonQuery();
            }

            // remove extra items
            using (var cmd = new System.Data.SqlServerCe.SqlCeCommand("delete from ExtraItemTable where uid=@uid", sqlc, sqltransaction))
            {
                cmd.Parameters.Add("@uid", data_uid);
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Returns the current EmailTable row count, so an empty table gives 0 and the first import
        /// gets index 0.
        /// </summary>
        int GetNextEmailIndex_Uncheckedtransaction(System.Data.SqlServerCe.SqlCeConnection sqlc)
        {
            using (var cmd = new System.Data.SqlServerCe.SqlCeCommand("select count(*) from EmailTable", sqlc))
            using (var r = cmd.ExecuteReader(System.Data.CommandBehavior.SingleRow))
            {
                // resultset not empty
                r.Read();

                return r.GetInt32(0);
            }
        }

        // enumerate attachemnts without extracting files
        public List<string> attachments
        {
            // Parses raw again on every access and returns the attachment file names in message
            // order; position i here is the index to pass to Z_AttachmentIndex.
            get
            {
                var res=new List<string>();

                var m=new MailBee.Mime.MailMessage();
                m.LoadMessage(raw);

                foreach (MailBee.Mime.Attachment a in m.Attachments)
                {
                    res.Add(a.Filename);
                }

                return res;
            }
        }

        // extract attachment data
        public byte[] Z_AttachmentIndex(int index)
        {
            // Reparses raw on each call and returns the decoded data of the attachment at that
            // position in m.Attachments.
            var m = new MailBee.Mime.MailMessage();
            m.LoadMessage(raw);

            return m.Attachments[index].GetData();
        }

        byte[] _getRaw()
        {
            // With a source, the message comes from the per-source .eml file named by uid. Without
            // a source, it is the external bytes, else rebuilt from the in-memory fields.
            if (this.source != null)
            {
                System.IO.FileStream file = null;

                // try load from attachment file first
                try
                {
                    // The path is VS.Z(), then the source's id folder, then the uid with .eml;
                    // _setRaw and check_delete_physical build the same path.
                    file = System.IO.File.OpenRead(VS.Z() + @"\" + source.id + @"\" + Uid + @".eml");

                    // The whole file is read with one Read call into a buffer sized from the file
                    // length cast to int.
                    var res = new byte[file.Length];
                    int offset = 0;
                    file.Read(res, offset, (int)file.Length);

                    file.Close();

                    return res;
                }
                catch
                {
                    // Any failure to open or read the file, such as a missing file, returns the
                    // serialization of a new, empty MailMessage instead of throwing.
                    var m = new MailBee.Mime.MailMessage();
                    var stream = new System.IO.MemoryStream();
                    m.SaveMessage(stream);

                    return stream.ToArray();
                }
                finally
                {
                    // Runs after the early Close as well; closing a FileStream a second time has
                    // no effect.
                    if (file != null)
                        file.Close();
                }
            }
            else if (this._external_raw != null)
                return this._external_raw;
            else
            {
                // Only addresses, subject and both bodies are rebuilt; no date or attachments are
                // set on this message.
                var m = new MailBee.Mime.MailMessage();
                
                m.From = new MailBee.Mime.EmailAddress(from);
                m.To = new MailBee.Mime.EmailAddressCollection(to);
                m.Cc = new MailBee.Mime.EmailAddressCollection(cc);
                m.Bcc = new MailBee.Mime.EmailAddressCollection(bcc);
                m.Subject = subject;
                m.BodyPlainText = body;
                m.BodyHtmlText = body_html;

                var stream = new System.IO.MemoryStream();
                m.SaveMessage(stream);

                return stream.ToArray();
            }
        }
        /// <summary>
        /// source.id is read inside the try, so with no source the NullReferenceException is caught
        /// and setting raw does nothing.
        /// </summary>
        void _setRaw(byte[] value)
        {
            try
            {
                // set in attachment file
                var attachment_dir = VS.Z() + @"\" + source.id.ToString() + @"\";
                // The per-source folder is created on first use, so the first import into a new
                // source can write its file.
                if (!System.IO.Directory.Exists(attachment_dir))
                    System.IO.Directory.CreateDirectory(attachment_dir);
                // WriteAllBytes replaces any existing file for this uid.
                System.IO.File.WriteAllBytes(attachment_dir + Uid + @".eml", value);
            }
            catch { }
        }
        /// <summary>
        /// Nothing is cached: each read opens the file again or rebuilds the message, so updates to
        /// the fields show on the next read in the draft case.
        /// </summary>
        public byte[] raw
        {
            get { return _getRaw(); }
            set { _setRaw(value); }
        }
        /// <summary>
        /// Reparses raw and serializes the MailBee message with XmlSerializer; any failure in
        /// parsing or serializing returns null.
        /// </summary>
        public byte[] raw_xml
        {
            get
            {
                try
                {
                    var m = new MailBee.Mime.MailMessage();
                    m.LoadMessage(new System.IO.MemoryStream(raw));

                    var stream2 = new System.IO.MemoryStream();
                    new System.Xml.Serialization.XmlSerializer(m.GetType()).Serialize(stream2, m);

                    return stream2.ToArray();
                }
                catch
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Writes the in-memory fields and extra_items back for this uid. It returns false with no
        /// source and true once the transaction commits; errors roll back and are rethrown.
        /// </summary>
        public bool extract_data()
        {
            if (this.source == null)
                return false;

            // Same lock-then-transaction order as the import constructor, so an update never
            // interleaves with an import or delete.
            lock (source.email_storage_mutex)
            using (var sqlc = source.J())
            using (var sqltransaction = sqlc.BeginTransaction())
            {
                try
                {
                    // update EmailTable
                    using (var cmd = new System.Data.SqlServerCe.SqlCeCommand("update EmailTable set events=@events,index_on_server=@index_on_server,is_processed=@is_processed,received_date_time=@received_date_time,[from]=@from,subject=@subject,body=@body,sent_date_time=@sent_date_time where uid=@uid", sqlc, sqltransaction))
                    {
                        // Only the EmailTable columns are written; changes to to, cc, bcc or
                        // body_html persist only through extra_items.
                        cmd.Parameters.Add("@events", events);
                        cmd.Parameters.Add("@index_on_server", index_on_server);
                        cmd.Parameters.Add("@is_processed", is_processed);
                        cmd.Parameters.Add("@received_date_time", received_date_time);
                        cmd.Parameters.Add("@from", from);
                        cmd.Parameters.Add("@subject", subject);
                        cmd.Parameters.Add("@body", body);
                        cmd.Parameters.Add("@sent_date_time", sent_date_time);

                        // where key
                        cmd.Parameters.Add("@uid", Uid);

                        cmd.ExecuteNonQuery();
                    } // done update into EmailTable
                    
                    // remove extra items
                    using (var cmd = new System.Data.SqlServerCe.SqlCeCommand("delete from ExtraItemTable where uid=@uid", sqlc, sqltransaction))
                    {
                        // Deleting every extra item row before reinserting makes the table match
                        // the collection exactly, so keys removed from extra_items are gone after
                        // the save.
                        cmd.Parameters.Add("@uid", Uid);
                        cmd.ExecuteNonQuery();
                    }

                    // insert extra_items into ExtraItemTable
                    for (int index = 0; index < extra_items.Count; index++)
                        using (var cmd = new System.Data.SqlServerCe.SqlCeCommand("insert into ExtraItemTable (uid,[key],[value]) values (@uid,@key,@value)", sqlc, sqltransaction))
                        {
                            // Same pairing by position as in the import constructor.
                            cmd.Parameters.Add("@key", extra_items.GetKey(index));
                            cmd.Parameters.Add("@value", extra_items[index]);
                            cmd.Parameters.Add("@uid", Uid);

                            cmd.ExecuteNonQuery();
                        }


                    // commit changes
                    sqltransaction.Commit(System.Data.SqlServerCe.CommitMode.Deferred);

                    return true;
                }
                catch
                {
                    sqltransaction.Rollback();
                    throw;
                }
            }
        }

        public void apply_to_target(System.Collections.Specialized.NameValueCollection nvc)
        {

        }

        /// <summary>
        /// Removes the email from storage: extra item rows, then the EmailTable row, then the .eml
        /// file. It does nothing for instances with no source.
        /// </summary>
        public void check_delete_physical()
        {
            if (this.source == null)
                return;

            // No transaction is used here, so a failure after the first delete leaves the extra
            // item rows removed while the EmailTable row remains.
            lock (source.email_storage_mutex)
            using (var sqlc = source.J())
            {
                // remove extra items
                using (var cmd = new System.Data.SqlServerCe.SqlCeCommand("delete from ExtraItemTable where uid=@uid", sqlc))
                {
                    cmd.Parameters.Add("@uid", Uid);
                    cmd.ExecuteNonQuery();
                }

                // remove email data in EmailTable
                using (var cmd = new System.Data.SqlServerCe.SqlCeCommand("delete from EmailTable where uid=@uid", sqlc))
                {
                    cmd.Parameters.Add("@uid", Uid);
                    cmd.ExecuteNonQuery();
                }

                // remove attachment from file
                var file = VS.Z() + @"\" + source.id.ToString() + @"\" + Uid + @".eml";
                // The existence check lets emails with no saved file be deleted without an error
                // from the file step.
                if (System.IO.File.Exists(file))
                    System.IO.File.Delete(file);
            }
        }

        // other names callers use for the members above
        public EmailData(EmailParser.Logic.EmailSources.EmailSourceBase source, MailBee.Mime.MailMessage msg, string data_uid, bool init_process_status, string from_name, string events) : this(source, msg, data_uid, init_process_status, 0, events) { }
        /// <summary>
        /// This and the next aliases all return the same live extra_items collection, so changes
        /// through any of them are saved by extract_data.
        /// </summary>
        public System.Collections.Specialized.NameValueCollection Z => extra_items;
        public System.Collections.Specialized.NameValueCollection fields => extra_items;
        /// <summary>
        /// The only alias with a setter; it swaps in the caller's collection, which is then the one
        /// that extract_data writes.
        /// </summary>
        public System.Collections.Specialized.NameValueCollection Fields { get => extra_items; set => extra_items = value; }
        public System.Collections.Specialized.NameValueCollection flexi_fields => extra_items;
        public System.Collections.Specialized.NameValueCollection ExtractedMailData => extra_items;
        public System.Collections.Specialized.NameValueCollection extracted_fields => extra_items;
        public System.Collections.Specialized.NameValueCollection extractedFields => extra_items;
        /// <summary>
        /// Each of these five methods just runs extract_data and returns its result.
        /// </summary>
        public bool YW() => extract_data();
        public bool Save() => extract_data();
        public bool export_to_xml() => extract_data();
        public bool NewEmailArrived() => extract_data();
        public bool AddItselfToTableIfItDoesNotExistAlready() => extract_data();
        /// <summary>
        /// The passed collection becomes extra_items by reference, not as a copy, and is saved at
        /// once; later edits to it change this email's fields.
        /// </summary>
        public void SaveCollection(System.Collections.Specialized.NameValueCollection field_set) { extra_items = field_set; extract_data(); }
        /// <summary>
        /// These three are the same bytes that raw returns, read or rebuilt on each access.
        /// </summary>
        public byte[] raw_data => raw;
        public byte[] raw_message => raw;
        public byte[] FileContents => raw;
        public byte[] message_xml => raw_xml;
        /// <summary>
        /// Each access parses raw into a new MailMessage, so changes to the returned object do not
        /// reach the stored data unless raw is set.
        /// </summary>
        public MailBee.Mime.MailMessage message { get { var m = new MailBee.Mime.MailMessage(); m.LoadMessage(raw); return m; } }
    }


}
