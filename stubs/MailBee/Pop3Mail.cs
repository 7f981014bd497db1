// Stand-in for MailBee.Pop3Mail (MailBee.NET's POP3 client): the members the POP3 source calls,
// handing the work to MailKit's Pop3Client.
using System.Linq;
using MailKit.Net.Pop3;
using MailKit.Security;
using MailBee.Mime;
using MailBee.Security;

namespace MailBee.Pop3Mail
{
    public class Pop3
    {
        private readonly Pop3Client client = new Pop3Client();

        public SslStartupMode SslMode { get; set; }

        /// <summary>
        /// Kept as set: MailKit lists the uids when GetMailUidList asks for them.
        /// </summary>
        public Pop3InboxPreloadOptions InboxPreloadOptions { get; set; }

        public bool IsConnected
        {
            get { return client.IsConnected; }
        }

        public bool IsAuthenticated
        {
            get { return client.IsAuthenticated; }
        }

        public bool Connect(string serverName, int port)
        {
            client.Connect(serverName, port, SslMode == SslStartupMode.OnConnect ? SecureSocketOptions.SslOnConnect : SecureSocketOptions.None);
            return true;
        }

        /// <summary>
        /// Regular logs in with USER and PASS; the other methods let MailKit choose among the
        /// server's. A refused login throws MailKit's AuthenticationException.
        /// </summary>
        public bool Authenticate(string accountName, string password, AuthenticationMethods authMethods)
        {
            if (authMethods == AuthenticationMethods.Regular)
                client.AuthenticationMechanisms.Clear();
            client.Authenticate(accountName, password);
            return true;
        }

        /// <summary>
        /// The uids of the messages, in message number order.
        /// </summary>
        public string[] GetMailUidList()
        {
            return client.GetMessageUids().ToArray();
        }

        /// <summary>
        /// The whole message with this 1-based number, with UidOnServer set.
        /// </summary>
        public MailMessage DownloadEntireMessage(int index)
        {
            MailMessage message = new MailMessage();
            using (System.IO.MemoryStream data = new System.IO.MemoryStream())
            {
                client.GetMessage(index - 1).WriteTo(data);
                message.LoadMessage(data.ToArray());
            }
            message.UidOnServer = client.GetMessageUid(index - 1);
            return message;
        }

        /// <summary>
        /// The 1-based number of the message with this uid; 0 when it is not on the server.
        /// </summary>
        public int FindMessage(string uid)
        {
            return client.GetMessageUids().IndexOf(uid) + 1;
        }

        /// <summary>
        /// POP3 keeps no read flag, so nothing is marked and the result is false.
        /// </summary>
        public bool MarkMessageAsRead(int index)
        {
            return false;
        }

        /// <summary>
        /// Marks the message with this 1-based number as deleted; the server removes it when the
        /// session ends (Disconnect).
        /// </summary>
        public bool DeleteMessage(int index)
        {
            client.DeleteMessage(index - 1);
            return true;
        }

        public bool Disconnect()
        {
            client.Disconnect(true);
            return true;
        }
    }

    public enum Pop3InboxPreloadOptions
    {
        Uidl
    }
}
