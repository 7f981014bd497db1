// Stand-in for MailBee.SmtpMail (Smtp, SmtpServer, SmtpServerCollection): the members the automated
// processes call. The message is a MailBee.Mime.MailMessage; sending hands on to MailKit's SmtpClient.
using System.Collections.Generic;
using System.IO;
using MailBee.Mime;

namespace MailBee.SmtpMail
{
    public class SmtpServer
    {
        public string Name;
        public int Port = 25;
        public string AccountName;
        public string Password;
        public AuthenticationMethods AuthMethods;
    }

    public class SmtpServerCollection : List<SmtpServer>
    {
        public SmtpServer Add(string name, string accountName, string password, AuthenticationMethods authMethods)
        {
            SmtpServer server = new SmtpServer { Name = name, AccountName = accountName, Password = password, AuthMethods = authMethods };
            Add(server);
            return server;
        }

        public SmtpServer Add(string name)
        {
            return Add(name, null, null, AuthenticationMethods.Auto);
        }
    }

    public class Smtp
    {
        private readonly MailKit.Net.Smtp.SmtpClient client = new MailKit.Net.Smtp.SmtpClient();

        public SmtpServerCollection SmtpServers { get; } = new SmtpServerCollection();
        public MailMessage Message { get; set; } = new MailMessage();

        // The message's parts, reachable on the Smtp object itself.
        public EmailAddress From { get { return Message.From; } set { Message.From = value; } }
        public EmailAddressCollection To { get { return Message.To; } set { Message.To = value; } }
        public EmailAddressCollection Cc { get { return Message.Cc; } set { Message.Cc = value; } }
        public EmailAddressCollection Bcc { get { return Message.Bcc; } set { Message.Bcc = value; } }
        public string Subject { get { return Message.Subject; } set { Message.Subject = value; } }
        public string BodyPlainText { get { return Message.BodyPlainText; } set { Message.BodyPlainText = value; } }
        public string BodyHtmlText { get { return Message.BodyHtmlText; } set { Message.BodyHtmlText = value; } }
        public bool AddAttachment(string path) { return Message.AddAttachment(path); }

        public bool IsConnected { get { return client.IsConnected; } }

        /// <summary>
        /// Connects to the first server and greets it (MailKit sends EHLO while connecting).
        /// </summary>
        public bool Connect()
        {
            client.Connect(SmtpServers[0].Name, SmtpServers[0].Port, MailKit.Security.SecureSocketOptions.Auto);
            return true;
        }

        public bool Hello()
        {
            return client.IsConnected;
        }

        /// <summary>
        /// Authenticates when the server was added with an account name; otherwise there is nothing to do.
        /// </summary>
        public bool Login()
        {
            if (!string.IsNullOrEmpty(SmtpServers[0].AccountName))
            {
                client.Authenticate(SmtpServers[0].AccountName, SmtpServers[0].Password);
            }
            return true;
        }

        /// <summary>
        /// Sends the message, connecting and logging in first when not connected yet.
        /// </summary>
        public bool Send()
        {
            if (!client.IsConnected)
            {
                Connect();
                Login();
            }
            MemoryStream stream = new MemoryStream();
            Message.SaveMessage(stream);
            stream.Position = 0;
            client.Send(MimeKit.MimeMessage.Load(stream));
            return true;
        }

        public bool Disconnect()
        {
            if (!client.IsConnected)
            {
                return false;
            }
            client.Disconnect(true);
            return true;
        }

        public bool Logout()
        {
            return Disconnect();
        }
    }
}
