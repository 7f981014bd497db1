/*
 * Reads mail from one IMAP folder with the MailBee client and hands each message not yet recorded
 * for this source to SendToMailSource, newest or oldest first and capped per run. All methods
 * share one Imap instance held in a field, and most of them set the SSL mode from
 * secure_connection, connect, log in and select inbox_imap_folder before acting. ProcessEmails
 * lists message UIDs, drops those returned by get_all_mail_source_messages_uids, then downloads
 * the rest one by one. Requeue and delete_emails reconnect through select_inbox_folder to clear
 * the Seen flag on one message or to expunge it by UID. get_imap_folders lists folder names and
 * leaves its connection open until FinishFetcher disconnects it.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Linq;
using MailBee;
using MailBee.ImapMail;
using MailBee.Mime;
using MailBee.Security;
using EmailParser.Properties;

namespace EmailParser.Logic.EmailSources
{
    /// <summary>
    /// The public read-write properties carry the connection settings for serialization, while the
    /// live client field is marked to be skipped.
    /// </summary>
    [Serializable()]
    public class EmailSourceIMAP : EmailSourceBase
    {
        /// <summary>
        /// A single client is shared by every method here, and ProcessEmails may swap in a fresh
        /// instance, so no other code should hold its own reference to it.
        /// </summary>
        [XmlIgnoreAttribute]
        private Imap imap_interface;

        /// <summary>
        /// Settings start as empty strings, port 0 and a plain connection, so they must be filled
        /// in before any method connects.
        /// </summary>
        public EmailSourceIMAP()
        {
            email_address = "";
            server_address = "";
            server_port = 0;
            user_name = "";
            password = "";
            secure_connection = false;
            imap_interface = new Imap();
            inbox_imap_folder = "";
            use_default_imap_folder = false;
        }

        public string server_address { get; set; }
        public int server_port { get; set; }
        public string user_name { get; set; }
        public string password { get; set; }
        public bool secure_connection { get; set; }
        public bool use_default_port { get; set; }
        public string inbox_imap_folder { get; set; }
        public bool use_default_imap_folder { get; set; }

        public override void ProcessEmails()
        {
            try
            {
                // A connection left open from an earlier call is closed and replaced with a new
                // client. If the disconnect throws, the error is swallowed and the old instance is
                // kept and reused.
                if (imap_interface.IsConnected == true)
                {
                    try
                    {
                        imap_interface.Disconnect();
                        imap_interface = new Imap();
                    }
                    catch { }
                }
                // OnConnect negotiates SSL as soon as the socket opens, while Manual leaves the
                // session unencrypted unless TLS is started explicitly, which nothing here does.
                if (secure_connection == true)
                {
                    imap_interface.SslMode = SslStartupMode.OnConnect;
                }
                else
                {
                    imap_interface.SslMode = SslStartupMode.Manual;
                }
                logTB.debug("Connecting to " + server_address);
                imap_interface.Connect(server_address, server_port);
                bool gg = imap_interface.Login(user_name, password, AuthenticationMethods.Auto);
                logTB.debug("Selecting IMAP folder " + inbox_imap_folder);
                bool hh = imap_interface.SelectFolder(inbox_imap_folder);
                logTB.debug("Getting emails");
                EnvelopeCollection envelopes = null;
                // An empty folder skips the download, so the "1:*" range is never sent for zero
                // messages. The empty collection then leads to "No new emails to process".
                if (imap_interface.MessageCount > 0)
                {
                    // "1:*" requests every message by sequence number, as the false argument
                    // selects, and fetches only the UID part of each envelope.
                    envelopes = imap_interface.DownloadEnvelopes("1:*", false, EnvelopeParts.Uid, 0);
                }
                else
                {
                    envelopes = new EnvelopeCollection();
                }
                IEnumerable<string> sorted_email_uids;
                // The date filter keeps only envelopes strictly after ignore_emails_older_than.
                // Each ordering is the opposite of the wanted processing order, because the list
                // is reversed after de-duplication.
                if (ignore_emails_older_than_is_enabled == true)
                {
                    if (process_newer_messages_first == true)
                    {
                        sorted_email_uids = (from MailBee.ImapMail.Envelope e in envelopes where e.Date > ignore_emails_older_than orderby e.Date ascending select e.Uid.ToString());
                    }
                    else
                    {
                        sorted_email_uids = (from MailBee.ImapMail.Envelope e in envelopes where e.Date > ignore_emails_older_than orderby e.Date descending select e.Uid.ToString());
                    }
                }
                else
                {
                    if (process_newer_messages_first == true)
                    {
                        sorted_email_uids = (from MailBee.ImapMail.Envelope e in envelopes orderby e.Date ascending select e.Uid.ToString());
                    }
                    else
                    {
                        sorted_email_uids = (from MailBee.ImapMail.Envelope e in envelopes orderby e.Date descending select e.Uid.ToString());
                    }
                }
                // find email uids which are already in our message_uids_list in the MailBeeMailSource.database - don't re-send them
                string[] already_done_message_uids = get_all_mail_source_messages_uids();

                // Except removes UIDs already handled and also collapses duplicates, and Reverse
                // then flips the date order. Example: UIDs 5, 6, 7 dated days 1, 2, 3 with
                // newer-first set sort to 5, 6, 7. If UID 6 is already done this leaves 5, 7, and
                // Reverse gives 7, 5, so the newest goes first.
                List<String> remaining_message_uids = sorted_email_uids.Except(already_done_message_uids).Reverse().ToList<string>();

                if (remaining_message_uids.Count == 0)
                {
                    logTB.debug("No new emails to process");
                }
                else
                {
                    string e_or_s;
                    if (remaining_message_uids.Count > 1)
                    {
                        e_or_s = "s";
                    }
                    else
                    {
                        e_or_s = "";
                    }                    
                    logTB.debug(remaining_message_uids.Count + " email" + e_or_s);
                    string s;
                    if (process_newer_messages_first == true)
                    {
                        s = "newer";
                    }
                    else
                    {
                        s = "older";
                    }
                    // Only the first process_up_to_n_emails_each_time entries of the ordered list
                    // are kept. Example: 7 remaining with a limit of 3 keeps positions 0 to 2. A
                    // limit of 0 leaves an empty list, so nothing is downloaded, and any limit of
                    // 1 or less logs "Processing one email first".
                    if (remaining_message_uids.Count > process_up_to_n_emails_each_time)
                    {
                        if (process_up_to_n_emails_each_time > 1)
                        {
                            logTB.debug("Processing the " + process_up_to_n_emails_each_time + " " + s + " emails first");
                        }
                        else
                        {
                            logTB.debug("Processing one email first");
                        }
                        remaining_message_uids = remaining_message_uids.GetRange(0, process_up_to_n_emails_each_time);
                    }
                    // This is a 1-based counter used only in the progress message.
                    int i = 1;
                    foreach (string uid in remaining_message_uids)
                    {
                        logTB.debug("Downloading email " + i++ + " of " + remaining_message_uids.Count);
                        // The UIDs came from Uid.ToString, so long.Parse round-trips them, and the
                        // true argument addresses the message by UID rather than sequence number.
                        // A null result is skipped without logging.
                        MailMessage mm = imap_interface.DownloadEntireMessage(long.Parse(uid), true);
                        if (mm != null)
                        {
                            // The message's own UID string is passed along with it. Attachment
                            // text is added to the body afterwards only when
                            // add_attachment_content_to_body is set.
                            SendToMailSource sm = new SendToMailSource(this, mm, mm.Uid.ToString(), add_attachment_content_to_body);
                            if (add_attachment_content_to_body == true)
                            {
                                AddAttachmentContentToBody(sm, mm);
                            }
                        }
                    }
                }
                logTB.debug("Finished processing emails");
                if (imap_interface.IsConnected)
                {
                    imap_interface.Disconnect();
                }
            }
            catch
            {
                // This mirrors the normal exit: it closes the connection if still open, and the
                // bare throw rethrows the original exception with its stack intact.
                if (imap_interface.IsConnected)
                {
                    imap_interface.Disconnect();
                }
                throw;
            }
        }

        /// <summary>
        /// Runs the same connect, login and folder selection as a real fetch but downloads nothing,
        /// then disconnects on both success and failure. Any exception reaches the caller after
        /// cleanup.
        /// </summary>
        public override void TestConnection()
        {
            try
            {
                if (secure_connection == true)
                {
                    imap_interface.SslMode = SslStartupMode.OnConnect;
                }
                else
                {
                    imap_interface.SslMode = SslStartupMode.Manual;
                }
                logTB.debug("Connecting to " + server_address);
                bool cc = imap_interface.Connect(server_address, server_port);
                logTB.debug("Logging in as " + user_name);
                bool dd = imap_interface.Login(user_name, password, AuthenticationMethods.Auto);
                logTB.debug("Selecting IMAP folder " + inbox_imap_folder);
                bool ee = imap_interface.SelectFolder(inbox_imap_folder);
                logTB.debug("Test successful");
                if (imap_interface.IsConnected)
                {
                    bool ff = imap_interface.Disconnect();
                }
                logTB.debug("");
            }
            catch
            {
                if (imap_interface.IsConnected)
                {
                    bool ff = imap_interface.Disconnect();
                }
                throw;
            }
        }

        /// <summary>
        /// Connects and logs in only when not already connected, using Regular authentication
        /// rather than Auto, then returns the Name of every folder from GetFolders. The connection
        /// stays open afterwards, and FinishFetcher is what closes it. The catch only rethrows.
        /// </summary>
        public List<String> get_imap_folders()
        {
            try
            {
                List<String> result = new List<String>();
                if (!imap_interface.IsConnected)
                {
                    logTB.debug("Connecting to " + server_address);
                    if (secure_connection == true)
                    {
                        imap_interface.SslMode = SslStartupMode.OnConnect;
                    }
                    else
                    {
                        imap_interface.SslMode = SslStartupMode.Manual;
                    }
                    imap_interface.Connect(server_address, server_port);
                    logTB.debug("Logging in as " + user_name);
                    bool ff = imap_interface.Login(user_name, password, AuthenticationMethods.Regular);
                }
                logTB.debug("Getting IMAP folder list");
                foreach (MailBee.ImapMail.Folder folder in imap_interface.GetFolders())
                {
                    result.Add(folder.Name);
                }
                return result;
            }
            catch
            {
                throw;
            }
        }
        
        /// <summary>
        /// Clears \Seen on the one message so it reads as unread again, with the true argument
        /// marking stms.Uid as a UID. Close ends the folder selection before the disconnect.
        /// </summary>
        public override void Requeue(SendToMailSource stms)
        {
            select_inbox_folder();
            logTB.debug("Setting the \\Seen flag on the message to false");
            bool cc = imap_interface.SetMessageFlags(stms.Uid, true, SystemMessageFlags.Seen, MessageFlagAction.Remove);
            bool dd = imap_interface.Close();
            logTB.debug("Test successful");
            if (imap_interface.IsConnected)
            {
                bool ff = imap_interface.Disconnect();
            }
            logTB.debug("");
        }

        /// <summary>
        /// The Deleted flag must be set before Expunge, which permanently removes every message
        /// flagged Deleted in the selected folder. Close and Disconnect then end the session.
        /// </summary>
        public override void delete_emails(SendToMailSource stms)
        {
            select_inbox_folder();
            logTB.debug("Deleting the message");
            imap_interface.SetMessageFlags(stms.Uid, true, SystemMessageFlags.Deleted, MessageFlagAction.Add);
            imap_interface.Expunge();
            imap_interface.Close();
            imap_interface.Disconnect();
        }

        /// <summary>
        /// Calls Connect without checking IsConnected, and both of its callers disconnect when
        /// done, so each Requeue or delete_emails call uses its own session.
        /// </summary>
        private void select_inbox_folder()
        {
            if (secure_connection == true)
            {
                imap_interface.SslMode = SslStartupMode.OnConnect;
            }
            else
            {
                imap_interface.SslMode = SslStartupMode.Manual;
            }
            logTB.debug("Connecting to " + server_address);
            imap_interface.Connect(server_address, server_port);
            logTB.debug("Logging in as " + user_name);
            bool ii = imap_interface.Login(user_name, password, AuthenticationMethods.Auto);
            logTB.debug("Selecting IMAP folder " + inbox_imap_folder);

            bool jj = imap_interface.SelectFolder(inbox_imap_folder);
        }

        /// <summary>
        /// Closes whatever connection is still open, such as the one get_imap_folders leaves
        /// behind.
        /// </summary>
        public override void FinishFetcher() { if (imap_interface.IsConnected) imap_interface.Disconnect(); }
        /// <summary>
        /// Returns the same folder name list as get_imap_folders, including its connect and login
        /// when not yet connected.
        /// </summary>
        public List<String> GetServerMailboxStructure() => get_imap_folders();
     }
}
