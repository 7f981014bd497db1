// Stand-in for MailBee.ImapMail (MailBee.NET's IMAP client): the members the IMAP source calls,
// handing the work to MailKit's ImapClient.
using System;
using System.Collections.Generic;
using System.IO;
using MailKit;
using MailKit.Net.Imap;
using MailKit.Security;
using MailBee.Mime;
using MailBee.Security;

namespace MailBee.ImapMail
{
    public class Imap
    {
        private readonly ImapClient client = new ImapClient();
        private IMailFolder folder;

        public SslStartupMode SslMode { get; set; }

        public bool IsConnected
        {
            get { return client.IsConnected; }
        }

        /// <summary>
        /// The number of messages in the selected folder.
        /// </summary>
        public int MessageCount
        {
            get { return folder.Count; }
        }

        public bool Connect(string serverName, int port)
        {
            client.Connect(serverName, port, SslMode == SslStartupMode.OnConnect ? SecureSocketOptions.SslOnConnect : SecureSocketOptions.None);
            return true;
        }

        /// <summary>
        /// Regular logs in with the LOGIN command; the other methods let MailKit choose among the
        /// server's. A refused login throws MailKit's AuthenticationException.
        /// </summary>
        public bool Login(string accountName, string password, AuthenticationMethods authMethods)
        {
            if (authMethods == AuthenticationMethods.Regular)
                client.AuthenticationMechanisms.Clear();
            client.Authenticate(accountName, password);
            return true;
        }

        public bool SelectFolder(string folderName)
        {
            folder = client.GetFolder(folderName);
            folder.Open(FolderAccess.ReadWrite);
            return true;
        }

        /// <summary>
        /// The uid and date of every message in the selected folder: the callers ask for "1:*".
        /// </summary>
        public EnvelopeCollection DownloadEnvelopes(string messageIndexSet, bool indexIsUid, EnvelopeParts parts, int bodyPreviewSize)
        {
            EnvelopeCollection envelopes = new EnvelopeCollection();
            foreach (IMessageSummary summary in folder.Fetch(0, -1, MessageSummaryItems.UniqueId | MessageSummaryItems.Envelope))
                envelopes.Add(new Envelope { Uid = summary.UniqueId.Id, Date = summary.Envelope.Date.HasValue ? summary.Envelope.Date.Value.LocalDateTime : DateTime.MinValue });
            return envelopes;
        }

        /// <summary>
        /// The whole message with this uid (the callers pass uids), with its Uid set.
        /// </summary>
        public MailMessage DownloadEntireMessage(long index, bool indexIsUid)
        {
            MailMessage message = new MailMessage();
            using (MemoryStream data = new MemoryStream())
            {
                folder.GetMessage(new UniqueId((uint)index)).WriteTo(data);
                message.LoadMessage(data.ToArray());
            }
            message.Uid = index;
            return message;
        }

        /// <summary>
        /// Every folder of the account, by its full name.
        /// </summary>
        public FolderCollection GetFolders()
        {
            FolderCollection folders = new FolderCollection();
            foreach (IMailFolder f in client.GetFolders(client.PersonalNamespaces[0]))
                folders.Add(new Folder { Name = f.FullName });
            return folders;
        }

        /// <summary>
        /// Adds or removes the flags of the message with this uid (the callers pass uids).
        /// </summary>
        public bool SetMessageFlags(string messageIndexSet, bool indexIsUid, SystemMessageFlags systemFlags, MessageFlagAction action)
        {
            if (action == MessageFlagAction.Add)
                folder.AddFlags(UniqueId.Parse(messageIndexSet), (MessageFlags)systemFlags, true);
            else
                folder.RemoveFlags(UniqueId.Parse(messageIndexSet), (MessageFlags)systemFlags, true);
            return true;
        }

        /// <summary>
        /// Removes the messages flagged as deleted from the selected folder.
        /// </summary>
        public bool Expunge()
        {
            folder.Expunge();
            return true;
        }

        /// <summary>
        /// Closes the selected folder.
        /// </summary>
        public bool Close()
        {
            folder.Close();
            return true;
        }

        public bool Disconnect()
        {
            client.Disconnect(true);
            return true;
        }
    }

    public class Envelope
    {
        public long Uid { get; set; }
        public DateTime Date { get; set; }
    }

    public class EnvelopeCollection : List<Envelope>
    {
    }

    public class Folder
    {
        public string Name { get; set; }
    }

    public class FolderCollection : List<Folder>
    {
    }

    public enum EnvelopeParts
    {
        Uid
    }

    public enum SystemMessageFlags
    {
        Seen = (int)MessageFlags.Seen,
        Deleted = (int)MessageFlags.Deleted
    }

    public enum MessageFlagAction
    {
        Add,
        Remove
    }
}
