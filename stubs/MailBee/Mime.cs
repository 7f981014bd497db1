// Stand-in for MailBee.Mime (MailBee.NET): the members the code calls on messages, headers,
// addresses, attachments and body parts. Parsing and writing .eml data is handed to MimeKit.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using MimeKit;

namespace MailBee.Mime
{
    /// <summary>
    /// One MIME message. XmlSerializer writes and reads it as its .eml bytes (base64).
    /// </summary>
    public class MailMessage : System.Xml.Serialization.IXmlSerializable
    {
        private MimeMessage mime = new MimeMessage();
        private AttachmentCollection attachments;

        // MIME lines end with CRLF on every platform, as in the messages the code reads.
        private static readonly FormatOptions Crlf = CrlfOptions();

        // Set by the IMAP / POP3 stand-ins that download the message.
        public long Uid { get; set; }
        public object UidOnServer { get; set; }

        public bool LoadMessage(byte[] data)
        {
            return LoadMessage(new MemoryStream(data));
        }

        public bool LoadMessage(Stream stream)
        {
            try
            {
                mime = MimeMessage.Load(stream);
            }
            catch (FormatException)
            {
                return false;
            }
            attachments = null;
            return true;
        }

        public bool Load(byte[] data)
        {
            return LoadMessage(data);
        }

        public bool SaveMessage(Stream stream)
        {
            mime.WriteTo(Crlf, stream);
            return true;
        }

        public bool SaveMessage(string filename)
        {
            mime.WriteTo(Crlf, filename);
            return true;
        }

        public EmailAddress From
        {
            get { return new EmailAddress(mime.From); }
            set { mime.From.Clear(); mime.From.AddRange(value.list.ToList()); }
        }

        public EmailAddressCollection To
        {
            get { return new EmailAddressCollection(mime.To); }
            set { mime.To.Clear(); mime.To.AddRange(value.list.ToList()); }
        }

        public EmailAddressCollection Cc
        {
            get { return new EmailAddressCollection(mime.Cc); }
            set { mime.Cc.Clear(); mime.Cc.AddRange(value.list.ToList()); }
        }

        public EmailAddressCollection Bcc
        {
            get { return new EmailAddressCollection(mime.Bcc); }
            set { mime.Bcc.Clear(); mime.Bcc.AddRange(value.list.ToList()); }
        }

        public string Subject
        {
            get { return mime.Subject ?? ""; }
            set { mime.Subject = value; }
        }

        /// <summary>
        /// The Date header in local time; DateTime.MinValue when there is none.
        /// </summary>
        public DateTime Date
        {
            get { return mime.Date == DateTimeOffset.MinValue ? DateTime.MinValue : mime.Date.LocalDateTime; }
        }

        /// <summary>
        /// The date of the topmost Received header (the last hop) in local time; DateTime.MinValue
        /// when there is none.
        /// </summary>
        public DateTime DateReceived
        {
            get
            {
                string received = mime.Headers[HeaderId.Received];
                int at = received == null ? -1 : received.LastIndexOf(';');
                DateTimeOffset date;
                if (at >= 0 && MimeKit.Utils.DateUtils.TryParse(received.Substring(at + 1), out date))
                    return date.LocalDateTime;
                return DateTime.MinValue;
            }
        }

        public string BodyPlainText
        {
            get { return Dos(mime.TextBody) ?? ""; }
            set { SetBodies(value, BodyHtmlText); }
        }

        public string BodyText
        {
            get { return BodyPlainText; }
            set { BodyPlainText = value; }
        }

        public string BodyHtmlText
        {
            get { return Dos(mime.HtmlBody) ?? ""; }
            set { SetBodies(BodyPlainText, value); }
        }

        /// <summary>
        /// Sets the plain-text body to the text of the HTML body.
        /// </summary>
        public void MakePlainBodyFromHtmlBody()
        {
            var document = new HtmlAgilityPack.HtmlDocument();
            document.LoadHtml(BodyHtmlText);
            foreach (var node in document.DocumentNode.Descendants().ToList())
                if (node.Name == "br" || node.Name == "p" || node.Name == "div" || node.Name == "tr")
                    node.ParentNode.InsertBefore(document.CreateTextNode("\r\n"), node);
            BodyPlainText = System.Net.WebUtility.HtmlDecode(document.DocumentNode.InnerText).Trim();
        }

        public AttachmentCollection Attachments
        {
            get
            {
                if (attachments == null)
                    attachments = new AttachmentCollection(mime.Attachments.Select(entity => new Attachment(entity)).ToList());
                return attachments;
            }
        }

        public bool AddAttachment(string filename)
        {
            BodyBuilder builder = Builder(BodyPlainText, BodyHtmlText);
            builder.Attachments.Add(filename);
            mime.Body = builder.ToMessageBody();
            attachments = null;
            return true;
        }

        /// <summary>
        /// The text parts of the message that are not attachments.
        /// </summary>
        public List<TextBodyPart> BodyParts
        {
            get { return mime.BodyParts.OfType<TextPart>().Where(part => !part.IsAttachment).Select(part => new TextBodyPart(part)).ToList(); }
        }

        public HeaderCollection Headers
        {
            get { return new HeaderCollection(mime.Headers); }
        }

        public HeaderCollection Header
        {
            get { return Headers; }
        }

        public System.Net.Mail.MailMessage ToMailMessage()
        {
            var mail = new System.Net.Mail.MailMessage();
            var from = mime.From.Mailboxes.FirstOrDefault();
            if (from != null)
                mail.From = new System.Net.Mail.MailAddress(from.Address, from.Name);
            CopyAddresses(mime.To, mail.To);
            CopyAddresses(mime.Cc, mail.CC);
            CopyAddresses(mime.Bcc, mail.Bcc);
            mail.Subject = Subject;
            if (mime.TextBody != null)
                mail.AlternateViews.Add(System.Net.Mail.AlternateView.CreateAlternateViewFromString(Dos(mime.TextBody), null, "text/plain"));
            if (mime.HtmlBody != null)
                mail.AlternateViews.Add(System.Net.Mail.AlternateView.CreateAlternateViewFromString(Dos(mime.HtmlBody), null, "text/html"));
            foreach (Attachment attachment in Attachments)
                mail.Attachments.Add(new System.Net.Mail.Attachment(new MemoryStream(attachment.GetData()), attachment.Filename));
            return mail;
        }

        public System.Net.Mail.MailMessage GetSystemMailMessage()
        {
            return ToMailMessage();
        }

        /// <summary>
        /// The whole message as .eml text.
        /// </summary>
        public override string ToString()
        {
            var stream = new MemoryStream();
            SaveMessage(stream);
            return Encoding.UTF8.GetString(stream.ToArray());
        }

        public System.Xml.Schema.XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(System.Xml.XmlReader reader)
        {
            reader.MoveToContent();
            LoadMessage(Convert.FromBase64String(reader.ReadElementContentAsString()));
        }

        public void WriteXml(System.Xml.XmlWriter writer)
        {
            var stream = new MemoryStream();
            SaveMessage(stream);
            writer.WriteString(Convert.ToBase64String(stream.ToArray()));
        }

        private static FormatOptions CrlfOptions()
        {
            FormatOptions options = FormatOptions.Default.Clone();
            options.NewLineFormat = NewLineFormat.Dos;
            return options;
        }

        // MimeKit gives text with the platform's line ends.
        internal static string Dos(string text)
        {
            return text == null ? null : text.Replace("\r\n", "\n").Replace("\n", "\r\n");
        }

        private void SetBodies(string plain, string html)
        {
            mime.Body = Builder(plain, html).ToMessageBody();
        }

        // A new body from the given texts ("" = none) that keeps the message's attachments.
        private BodyBuilder Builder(string plain, string html)
        {
            var builder = new BodyBuilder();
            builder.TextBody = string.IsNullOrEmpty(plain) ? null : plain;
            builder.HtmlBody = string.IsNullOrEmpty(html) ? null : html;
            foreach (MimeEntity entity in mime.Attachments.ToList())
                builder.Attachments.Add(entity);
            return builder;
        }

        private static void CopyAddresses(InternetAddressList from, System.Net.Mail.MailAddressCollection to)
        {
            foreach (MailboxAddress mailbox in from.Mailboxes)
                to.Add(new System.Net.Mail.MailAddress(mailbox.Address, mailbox.Name));
        }
    }

    /// <summary>
    /// One address; the one a message's From holds writes through to the message.
    /// </summary>
    public class EmailAddress
    {
        internal readonly InternetAddressList list;

        public EmailAddress(string address)
        {
            list = EmailAddressCollection.Parse(address);
        }

        internal EmailAddress(InternetAddressList list)
        {
            this.list = list;
        }

        private MailboxAddress Mailbox
        {
            get { return list.Mailboxes.FirstOrDefault(); }
        }

        public string Email
        {
            get { return Mailbox == null ? "" : Mailbox.Address; }
            set
            {
                if (Mailbox == null)
                    list.Add(new MailboxAddress("", value));
                else
                    Mailbox.Address = value;
            }
        }

        public string DisplayName
        {
            get { return Mailbox == null ? "" : Mailbox.Name ?? ""; }
        }

        public override string ToString()
        {
            return Mailbox == null ? "" : Mailbox.ToString();
        }
    }

    /// <summary>
    /// A list of addresses; the one a message's To, Cc or Bcc holds writes through to the message.
    /// </summary>
    public class EmailAddressCollection
    {
        internal readonly InternetAddressList list;

        public EmailAddressCollection(string addresses)
        {
            list = Parse(addresses);
        }

        internal EmailAddressCollection(InternetAddressList list)
        {
            this.list = list;
        }

        public void Add(string addresses)
        {
            list.AddRange(Parse(addresses).ToList());
        }

        public override string ToString()
        {
            return list.ToString();
        }

        // Text that is no address list gives an empty list.
        internal static InternetAddressList Parse(string addresses)
        {
            InternetAddressList parsed;
            return InternetAddressList.TryParse(addresses ?? "", out parsed) ? parsed : new InternetAddressList();
        }
    }

    public class AttachmentCollection : IEnumerable
    {
        private readonly List<Attachment> items;

        internal AttachmentCollection(List<Attachment> items)
        {
            this.items = items;
        }

        public int Count
        {
            get { return items.Count; }
        }

        public Attachment this[int index]
        {
            get { return items[index]; }
        }

        public IEnumerator GetEnumerator()
        {
            return items.GetEnumerator();
        }
    }

    public class Attachment
    {
        private readonly MimeEntity entity;

        internal Attachment(MimeEntity entity)
        {
            this.entity = entity;
        }

        public string Filename
        {
            get { return entity.ContentDisposition?.FileName ?? entity.ContentType.Name ?? ""; }
        }

        public string Name
        {
            get { return entity.ContentType.Name ?? Filename; }
        }

        /// <summary>
        /// The path of the last save.
        /// </summary>
        public string SavedAs { get; private set; }

        /// <summary>
        /// The decoded content.
        /// </summary>
        public byte[] GetData()
        {
            var stream = new MemoryStream();
            var part = entity as MimePart;
            if (part != null)
                part.Content.DecodeTo(stream);
            else
                ((MessagePart)entity).Message.WriteTo(stream);
            return stream.ToArray();
        }

        public bool Save(string filename, bool overwrite)
        {
            byte[] data = GetData();
            using (var file = new FileStream(filename, overwrite ? FileMode.Create : FileMode.CreateNew))
                file.Write(data, 0, data.Length);
            SavedAs = filename;
            return true;
        }

        public bool SaveToFolder(string folderName, bool overwrite)
        {
            return Save(Path.Combine(folderName, Path.GetFileName(Filename)), overwrite);
        }
    }

    public class TextBodyPart
    {
        private readonly TextPart part;

        internal TextBodyPart(TextPart part)
        {
            this.part = part;
        }

        public bool IsHtml
        {
            get { return part.IsHtml; }
        }

        public string Text
        {
            get { return MailMessage.Dos(part.Text); }
        }
    }

    public class HeaderCollection
    {
        private readonly HeaderList headers;

        internal HeaderCollection(HeaderList headers)
        {
            this.headers = headers;
        }

        /// <summary>
        /// The header's value; "" when the message has no such header.
        /// </summary>
        public string this[string name]
        {
            get { return headers[name] ?? ""; }
        }

        public void Append(string name, string value, bool replaceIfExists)
        {
            if (replaceIfExists)
                headers.Replace(name, value);
            else
                headers.Add(name, value);
        }
    }
}
