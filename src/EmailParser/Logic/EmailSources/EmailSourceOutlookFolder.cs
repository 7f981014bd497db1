/*
 * Reads messages from one named folder of an Outlook PST file and passes on those not already
 * handled. ProcessEmails opens the file and searches the recursive folder list for a folder whose
 * name equals outlook_folder. It then maps each message's entry id to its position in the folder,
 * removes ids returned by get_all_mail_source_messages_uids, and hands up to
 * process_up_to_n_emails_each_time of the rest to SendToMailSource. The open reader and the chosen
 * folder sit in fields shared by ProcessEmails, TestConnection and get_predefined_folders, and
 * FinishFetcher closes the reader.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MailBee.Outlook;
using MailBee.Mime;

namespace EmailParser.Logic.EmailSources
{
    [Serializable()]
    public class EmailSourceOutlookFolder : EmailSourceBase
    {
        /// <summary>
        /// The reader and the folder are marked XmlIgnore, so they are left out of XML
        /// serialization; the two public string properties hold the configuration.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute]
        private PstReader pst_reader;
        [System.Xml.Serialization.XmlIgnoreAttribute]
        private PstFolder source_folder;

        public EmailSourceOutlookFolder()
        {
        }

        /// <summary>
        /// Path handed to PstReader.Open; every method here opens this file again.
        /// </summary>
        public string PST_file_path { get; set; }
        public string outlook_folder { get; set; }

        public override void ProcessEmails()
        {
            try
            {
                logTB.debug("Reading " + PST_file_path);
                pst_reader = PstReader.Open(PST_file_path);

                //Find source_folder
                //Recursive PST folder call
                foreach (PstFolder pst_folder in pst_reader.GetRootFolder(true))
                {
                    // Every folder in the tree is checked with case-sensitive string equality, so
                    // if several folders share the name, the last one visited is kept.
                    if (pst_folder.Name == outlook_folder)
                    {
                        source_folder = pst_folder;
                    }
                }
                if (source_folder == null)
                {
                    throw new Exception("No outlook folder called \"" + outlook_folder + "\" in PST file " + PST_file_path);
                }

                logTB.debug("Getting emails");

                // find email uids which are already in our message_uids_list in the MailBeeMailSource.database - don't re-send them
                Dictionary<string, int> outlook_emails = new Dictionary<String, int>();
                // The item count is read once, and the loop indexes Items by position so that a
                // message can later be fetched through the index stored in outlook_emails.
                int folder_size = source_folder.Items.Count;
                for (int i = 0; i < folder_size; i++)
                {
                    try
                    {
                        // Items that are not messages are skipped. Any exception while reading an
                        // item is swallowed, so that item is left out; a repeated entry id in Add
                        // also lands there.
                        if (source_folder.Items[i].ItemType == PstItemType.Message)
                        {
                            PstMessage email = source_folder.Items[i] as PstMessage;
                            // Ignore emails older than x
                            if (ignore_emails_older_than_is_enabled == true)
                            {
                                // Messages with no InternalDateReceived value are kept even when
                                // the age filter is on.
                                if (email.PropertyBag["InternalDateReceived"] != null)
                                {
                                    if ((DateTime)email.PropertyBag["InternalDateReceived"] < ignore_emails_older_than)
                                    {
                                        continue;
                                    }
                                }
                            }
                            // The entry id string is the uid compared with the processed list and
                            // later written into the message header.
                            outlook_emails.Add(source_folder.Items[i].EntryId.ToString(), i);
                        }
                    }
                    catch { }
                }

                string[] already_done_message_uids = get_all_mail_source_messages_uids();
                // Except keeps the ids in outlook_emails that are absent from the processed list,
                // and returns each id only once.
                List<String> remaining_message_uids = new List<string>(outlook_emails.Keys).Except(already_done_message_uids).ToList<string>();

                if (remaining_message_uids.Count == 0)
                {
                    logTB.debug("No new emails to process");
                }
                else
                {
                    string e_or_s;
                    // Builds the plural: a count of 1 logs "1 email", a count of 3 logs "3
                    // emails".
                    if (remaining_message_uids.Count > 1)
                    {
                        e_or_s = "s";
                    }
                    else
                    {
                        e_or_s = "";
                    }
                    logTB.debug(remaining_message_uids.Count + " email" + e_or_s);
                    if (remaining_message_uids.Count > process_up_to_n_emails_each_time)
                    {
                        if (process_up_to_n_emails_each_time > 1)
                        {
                            logTB.debug("Processing the " + process_up_to_n_emails_each_time + " oldest emails first");
                        }
                        else
                        {
                            logTB.debug("Processing the oldest email first");
                        }
                        // GetRange keeps the first ids in list order; for example, 50 remaining
                        // with a limit of 10 keeps list positions 0 to 9.
                        remaining_message_uids = remaining_message_uids.GetRange(0, process_up_to_n_emails_each_time);
                    }
                    int i = 1;
                    foreach (string uid in remaining_message_uids)
                    {
                        logTB.debug("Downloading email " + i++ + " of " + remaining_message_uids.Count);
                        // The uid is turned back into the folder index, and the PST message is
                        // converted to a MIME MailMessage.
                        MailMessage mm = (source_folder.Items[outlook_emails[uid]] as PstMessage).GetAsMailMessage();
                        // A null conversion, or one whose text is empty, is logged as not found
                        // and skipped.
                        if (mm == null || mm.ToString().Length < 1)
                        {
                            logTB.debug("  not found");
                            continue;
                        }
                        mm.Headers.Append("X-Email_Parser_entry_id", uid, true);
                        // The SendToMailSource object is used only by the optional
                        // AddAttachmentContentToBody call that follows, and is not stored.
                        SendToMailSource sm = new SendToMailSource(this, mm, uid, add_attachment_content_to_body);
                        if (add_attachment_content_to_body == true)
                        {
                            AddAttachmentContentToBody(sm, mm);
                        }
                    }
                }
                logTB.debug("Finished processing emails");
                // On success the reader is closed here. The catch below closes it on failure and
                // rethrows with a bare throw, which keeps the original exception.
                if (pst_reader != null)
                {
                    pst_reader.Close();
                }
            }
            catch
            {
                if (pst_reader != null)
                {
                    pst_reader.Close();
                }
                throw;
            }
        }

        /// <summary>
        /// Does the same open and folder search as ProcessEmails without reading items. On success
        /// the reader stays open in pst_reader until FinishFetcher closes it.
        /// </summary>
        public override void TestConnection()
        {
            try
            {
                logTB.debug("Reading " + PST_file_path);
                pst_reader = PstReader.Open(PST_file_path);
                //Recursive PST folder call
                PstFolderCollection pst_folders = pst_reader.GetRootFolder(true);
                logTB.debug("Looking for outlook folder " + outlook_folder);
                //Find source_folder
                foreach (PstFolder pst_folder in pst_folders)
                {
                    if (pst_folder.Name == outlook_folder)
                    {
                        source_folder = pst_folder;
                    }
                }
                if (source_folder == null)
                {
                    throw new Exception("No outlook folder called \"" + outlook_folder + "\" in PST file " + PST_file_path);
                }
                logTB.debug("");
            }
            catch
            {
                if (pst_reader != null)
                {
                    pst_reader.Close();
                }
                throw;
            }
        }

        /// <summary>
        /// Returns every folder in the recursive tree paired with its item count. The count covers
        /// all item types, not only messages, and the reader is closed before returning.
        /// </summary>
        public List<HS<String, int>> get_predefined_folders()
        {
            try
            {
                List<HS<String, int>> result = new List<HS<String, int>>();
                logTB.debug("Reading " + PST_file_path);
                pst_reader = PstReader.Open(PST_file_path);
                logTB.debug("Getting Outlook folder list");
                //Recursive PST folder call
                PstFolderCollection pst_folders = pst_reader.GetRootFolder(true);
                foreach (PstFolder pst_folder in pst_folders)
                {
                    result.Add(new HS<String, int>(pst_folder.Name, pst_folder.Items.Count));
                }
                pst_reader.Close();
                return result;
            }
            catch
            {
                if (pst_reader != null)
                {
                    pst_reader.Close();
                }
                throw;
            }
        }

        /// <summary>
        /// Only writes a log line; the PST file is left unchanged.
        /// </summary>
        public override void Requeue(SendToMailSource stms)
        {
            logTB.debug("Set email as read -- N/A");
        }

        /// <summary>
        /// Only writes a log line; no item is removed from the file.
        /// </summary>
        public override void delete_emails(SendToMailSource stms)
        {
            logTB.debug("Delete email -- N/A");
        }

        /// <summary>
        /// Closes the reader if any method has opened it.
        /// </summary>
        public override void FinishFetcher() { if (pst_reader != null) pst_reader.Close(); }
        public List<HS<String, int>> GetSubFolders() => get_predefined_folders();

        /// <summary>
        /// Read-only pair: the setters are private and the constructor is internal, so values are
        /// fixed when the pair is created inside this assembly.
        /// </summary>
        public class HS<T0, T1>
        {
            private T0 first;
            private T1 second;

            internal HS(T0 f, T1 s)
            {
                this.First = f;
                this.Second = s;
            }

            public T0 First
            {
                get { return this.first; }
                private set { this.first = value; }
            }

            public T1 Second
            {
                get { return this.second; }
                private set { this.second = value; }
            }
        }
    }
}
