using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MailBee.Mime;

namespace EmailParser.Logic.EmailSources
{
    /// <summary>
    /// Reads the .eml files of a folder on this computer. The file name is the email's uid, and
    /// the file's last write time stands for its received date (age cut-off and order).
    /// </summary>
    [Serializable()]
    public class EmailSourceFileSystemFolder : EmailSourceBase
    {
        public EmailSourceFileSystemFolder()
        {
            email_address = "";
            folder_path = "";
        }

        public string folder_path { get; set; }

        public override void ProcessEmails()
        {
            logTB.debug("Reading " + folder_path);
            IEnumerable<FileInfo> files = new DirectoryInfo(folder_path).GetFiles("*.eml");
            if (ignore_emails_older_than_is_enabled == true)
            {
                files = files.Where(f => f.LastWriteTime > ignore_emails_older_than);
            }
            files = process_newer_messages_first ? files.OrderByDescending(f => f.LastWriteTime) : files.OrderBy(f => f.LastWriteTime);

            // find file names which are already in the database - don't re-send them
            string[] already_done_message_uids = get_all_mail_source_messages_uids();
            List<String> remaining_message_uids = files.Select(f => f.Name).Except(already_done_message_uids).Take(process_up_to_n_emails_each_time).ToList();
            logTB.debug(remaining_message_uids.Count + " new email file(s)");
            foreach (string uid in remaining_message_uids)
            {
                MailMessage mm = new MailMessage();
                mm.LoadMessage(File.ReadAllBytes(Path.Combine(folder_path, uid)));
                SendToMailSource sm = new SendToMailSource(this, mm, uid, add_attachment_content_to_body);
                if (add_attachment_content_to_body == true)
                {
                    AddAttachmentContentToBody(sm, mm);
                }
            }
            logTB.debug("Finished processing emails");
        }

        public override void TestConnection()
        {
            logTB.debug(new DirectoryInfo(folder_path).GetFiles("*.eml").Length + " email file(s) in " + folder_path);
        }

        public override void Requeue(SendToMailSource stms)
        {
            logTB.debug("Set email as read -- N/A");
        }

        public override void delete_emails(SendToMailSource stms)
        {
            logTB.debug("Deleting " + stms.Uid + " from " + folder_path);
            File.Delete(Path.Combine(folder_path, stms.Uid));
        }

        public override void FinishFetcher() { }
    }
}
