using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using MimeKit;

namespace A
{
    /// <summary>
    /// The filter editor's test e-mail: the user writes the e-mail a filter is tested on. The
    /// designer properties are its parts (From, To, Cc, Bcc, Subject, Body, BodyHtml, Attachments:
    /// the filter editor's designer sets them in the alphabetical order of those names). YY builds
    /// the e-mail as a received message; HY and WY keep the parts in the TestingEmail setting.
    /// </summary>
    public class S : UserControl
    {
        private TableLayoutPanel layout = new TableLayoutPanel();
        private TextBox from = new TextBox();
        private TextBox to = new TextBox();
        private TextBox cc = new TextBox();
        private TextBox bcc = new TextBox();
        private TextBox subject = new TextBox();
        private TextBox body = new TextBox();
        private TextBox bodyHtml = new TextBox();
        private TextBox attachments = new TextBox();

        public S()
        {
            layout.ColumnCount = 2;
            layout.ColumnStyles.Add(new ColumnStyle());
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 600f));
            layout.AutoSize = true;
            AddRow("From", from);
            AddRow("To", to);
            AddRow("Cc", cc);
            AddRow("Bcc", bcc);
            AddRow("Subject", subject);
            AddRow("Body", body);
            AddRow("Body (HTML)", bodyHtml);
            AddRow("Attachments (one file a line)", attachments);
            body.Multiline = bodyHtml.Multiline = attachments.Multiline = true;
            body.ScrollBars = bodyHtml.ScrollBars = attachments.ScrollBars = ScrollBars.Vertical;
            body.Height = 100;
            bodyHtml.Height = attachments.Height = 50;
            AutoScroll = true;
            Controls.Add(layout);
        }

        private void AddRow(string text, TextBox box)
        {
            box.Dock = DockStyle.Fill;
            layout.Controls.Add(new Label { Text = text, AutoSize = true, Anchor = AnchorStyles.Right | AnchorStyles.Top, Margin = new Padding(3, 6, 3, 3) }, 0, layout.RowCount);
            layout.Controls.Add(box, 1, layout.RowCount);
            layout.RowCount++;
        }

        public string CW { get => from.Text; set => from.Text = value; }
        public string HW { get => to.Text; set => to.Text = value; }
        public string RW { get => cc.Text; set => cc.Text = value; }
        public string MW { get => bcc.Text; set => bcc.Text = value; }
        public string ZW { get => subject.Text; set => subject.Text = value; }
        public string NW { get => body.Text; set => body.Text = value; }
        public string LW { get => bodyHtml.Text; set => bodyHtml.Text = value; }
        public List<string> OW
        {
            get => attachments.Lines.Select(line => line.Trim()).Where(line => line.Length > 0).ToList();
            set => attachments.Lines = value == null ? new string[0] : value.ToArray();
        }
        // Set by EmailFilterSettings's designer; nothing reads it.
        public bool IW { get; set; }

        /// <summary>
        /// Loads the parts kept by HY; an empty or unreadable text leaves the fields as they are.
        /// </summary>
        public void WY(string saved)
        {
            XElement e;
            try
            {
                e = XElement.Parse(saved);
            }
            catch
            {
                return;
            }
            CW = (string)e.Element("From") ?? "";
            HW = (string)e.Element("To") ?? "";
            RW = (string)e.Element("Cc") ?? "";
            MW = (string)e.Element("Bcc") ?? "";
            ZW = (string)e.Element("Subject") ?? "";
            NW = (string)e.Element("Body") ?? "";
            LW = (string)e.Element("BodyHtml") ?? "";
            OW = e.Elements("Attachment").Select(a => (string)a).ToList();
        }

        public string HY()
        {
            return new XElement("TestingEmail",
                new XElement("From", CW), new XElement("To", HW), new XElement("Cc", RW), new XElement("Bcc", MW),
                new XElement("Subject", ZW), new XElement("Body", NW), new XElement("BodyHtml", LW),
                OW.Select(a => new XElement("Attachment", a))).ToString();
        }

        /// <summary>
        /// The addresses must read as address lists and the attachments must exist; the first part
        /// that does not blinks, and false is returned.
        /// </summary>
        public bool UY()
        {
            foreach (TextBox box in new[] { from, to, cc, bcc })
            {
                InternetAddressList list;
                if (box.Text.Trim().Length > 0 && !InternetAddressList.TryParse(box.Text, out list))
                {
                    Blinker.Blink(box, 5, 250, Color.FromArgb(243, 132, 132), box.Text);
                    return false;
                }
            }
            if (!OW.All(File.Exists))
            {
                Blinker.Blink(attachments, 5, 250, Color.FromArgb(243, 132, 132), attachments.Text);
                return false;
            }
            return true;
        }

        /// <summary>
        /// The test e-mail as the program reads an e-mail it received, dated now.
        /// </summary>
        public XS YY()
        {
            MimeMessage message = new MimeMessage();
            message.Date = DateTimeOffset.Now;
            message.From.AddRange(Addresses(CW));
            message.To.AddRange(Addresses(HW));
            message.Cc.AddRange(Addresses(RW));
            message.Bcc.AddRange(Addresses(MW));
            message.Subject = ZW;
            BodyBuilder builder = new BodyBuilder();
            builder.TextBody = NW;
            if (LW.Length > 0)
            {
                builder.HtmlBody = LW;
            }
            foreach (string file in OW)
            {
                builder.Attachments.Add(file);
            }
            message.Body = builder.ToMessageBody();
            using (MemoryStream stream = new MemoryStream())
            {
                message.WriteTo(stream);
                return new XS(stream.ToArray());
            }
        }

        private static InternetAddressList Addresses(string text)
        {
            return text.Trim().Length == 0 ? new InternetAddressList() : InternetAddressList.Parse(text);
        }
    }
}
