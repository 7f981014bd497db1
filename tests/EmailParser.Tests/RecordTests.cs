using System;
using System.Data.SqlServerCe;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using A;
using EmailParser.Logic.EmailSources;
using Xunit;

// The logger is static and the engine's config folder global: tests that set them must not run
// beside others.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace EmailParser.Tests
{
    public class RecordTests : IDisposable
    {
        const string WithAttachment = "From: Alice <alice@example.com>\r\nTo: bob@example.com, carol@example.com\r\nCc: dave@example.com\r\n" +
            "Subject: Invoice 7\r\nDate: Mon, 2 Jun 2025 10:00:00 +0000\r\nReceived: from mx.example.com by mail.example.com; Mon, 2 Jun 2025 10:05:00 +0000\r\n" +
            "MIME-Version: 1.0\r\nContent-Type: multipart/mixed; boundary=\"m\"\r\n\r\n" +
            "--m\r\nContent-Type: multipart/alternative; boundary=\"a\"\r\n\r\n" +
            "--a\r\nContent-Type: text/plain\r\n\r\nTotal: 99.50\r\n--a\r\nContent-Type: text/html\r\n\r\n<p>Total: <b>99.50</b></p>\r\n--a--\r\n" +
            "--m\r\nContent-Type: text/plain; name=\"invoice.txt\"\r\nContent-Disposition: attachment; filename=\"invoice.txt\"\r\n" +
            "Content-Transfer-Encoding: base64\r\n\r\nYXR0YWNoZWQgaW52b2ljZQ==\r\n--m--\r\n";
        const string PlainOnly = "From: bob@example.com\r\nTo: alice@example.com\r\nSubject: Call\r\nMIME-Version: 1.0\r\n" +
            "Content-Type: text/plain\r\n\r\nCall me at bob@example.com.";

        readonly string dir = Path.Combine(Path.GetTempPath(), "ep-rec-" + Guid.NewGuid().ToString("N"));

        public RecordTests()
        {
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        [Fact]
        public void RecordFromEmlBytesWithAnAttachment()
        {
            EmailData email = new EmailData(Encoding.ASCII.GetBytes(WithAttachment));

            Assert.Equal("\"Alice\" <alice@example.com>", email.from);
            Assert.Equal("bob@example.com, carol@example.com", email.to);
            Assert.Equal("dave@example.com", email.cc);
            Assert.Equal("Invoice 7", email.subject);
            Assert.Equal("Total: 99.50", email.body.Trim());
            Assert.Equal("<p>Total: <b>99.50</b></p>", email.body_html.Trim());
            Assert.Equal(new DateTime(2025, 6, 2, 10, 0, 0, DateTimeKind.Utc).ToLocalTime(), email.sent_date_time);
            Assert.Equal(new DateTime(2025, 6, 2, 10, 5, 0, DateTimeKind.Utc).ToLocalTime(), email.received_date_time);
            Assert.Equal(new[] { "invoice.txt" }, email.attachments);
            Assert.Equal("attached invoice", Encoding.ASCII.GetString(email.Z_AttachmentIndex(0)));

            Assert.Equal(9, email.Z.Count);
            Assert.Equal("Invoice 7", email.Z[StandardFieldKeys.Subject]);
            Assert.Equal("\"Alice\" <alice@example.com>", email.Z[StandardFieldKeys.FromAddress]);
            Assert.Equal(email.to, email.Z[StandardFieldKeys.ToAddress]);
            Assert.Equal(email.cc, email.Z[StandardFieldKeys.CC]);
            Assert.Equal(email.body, email.Z[StandardFieldKeys.Cleaned_Body]);
            Assert.Equal(email.body_html, email.Z[StandardFieldKeys.BodyHtml]);
            Assert.Equal(email.sent_date_time.ToString(), email.Z[StandardFieldKeys.Timestamp_Sent]);
        }

        // Without an HTML body, the record makes one from the plain text with @ and . replaced.
        [Fact]
        public void RecordFromEmlBytesWithoutAnAttachment()
        {
            EmailData email = new EmailData(Encoding.ASCII.GetBytes(PlainOnly));

            Assert.Equal("bob@example.com", email.from);
            Assert.Equal("alice@example.com", email.to);
            Assert.Equal("", email.cc);
            Assert.Equal("Call me at bob@example.com.", email.body);
            Assert.Equal("Call me at bob_arobase_example_dot_com_dot_", email.body_html);
            Assert.Empty(email.attachments);
            Assert.Equal(email.body_html, email.Z[StandardFieldKeys.BodyHtml]);
        }

        // The store's tables come from hidden SQL (EmailSourceBase.GetDbConnection), so the test
        // makes the two tables EmailData's own SQL reads and writes, and hands the source that
        // database.
        class StoreSource : EmailSourceEmpty
        {
            public string file;

            public override SqlCeConnection J()
            {
                SqlCeConnection cn = new SqlCeConnection("Data Source=" + file);
                cn.Open();
                return cn;
            }
        }

        static void Sql(StoreSource source, string sql)
        {
            using (SqlCeConnection cn = source.J())
            using (SqlCeCommand cmd = new SqlCeCommand(sql, cn))
                cmd.ExecuteNonQuery();
        }

        static int Count(StoreSource source, string table)
        {
            using (SqlCeConnection cn = source.J())
            using (SqlCeCommand cmd = new SqlCeCommand("select count(*) from " + table, cn))
                return (int)cmd.ExecuteScalar();
        }

        [Fact]
        public void StoreInsertsLoadsUpdatesAndDeletesARecord()
        {
            StoreSource source = new StoreSource { id = 9301, file = Path.Combine(dir, "store.sdf") };
            new SqlCeEngine("Data Source=" + source.file).CreateDatabase();
            Sql(source, "create table EmailTable (uid nvarchar(200), events ntext, index_on_server int, is_processed bit, received_date_time datetime, [from] nvarchar(500), subject nvarchar(500), body ntext, sent_date_time datetime)");
            Sql(source, "create table ExtraItemTable (uid nvarchar(200), [key] nvarchar(500), [value] ntext)");
            string config = VS.Z();
            VS.L(dir);
            try
            {
                MailBee.Mime.MailMessage message = new MailBee.Mime.MailMessage();
                message.LoadMessage(Encoding.ASCII.GetBytes(WithAttachment));
                new EmailData(source, message, "uid-1", false, 0, "fetched");

                EmailData email = source.L("uid-1");
                Assert.Equal("\"Alice\" <alice@example.com>", email.from);
                Assert.Equal("Invoice 7", email.subject);
                Assert.Equal("Total: 99.50", email.body.Trim());
                Assert.Equal("fetched", email.events);
                Assert.False(email.is_processed);
                Assert.Equal(new DateTime(2025, 6, 2, 10, 0, 0, DateTimeKind.Utc).ToLocalTime(), email.sent_date_time);
                Assert.Equal(9, email.Z.Count);
                Assert.Equal("Invoice 7", email.Z[StandardFieldKeys.Subject]);
                Assert.Equal("alice@example.com", email.Z[StandardFieldKeys.FromAddress]);
                Assert.Equal(email.sent_date_time.ToString("yyyyMMddHHmmss"), email.Z[StandardFieldKeys.Timestamp_Sent]);
                Assert.Equal(new[] { "invoice.txt" }, email.attachments);

                email.is_processed = true;
                email.events = "parsed";
                email.Z.Add("invoice", "7");
                Assert.True(email.YW());
                email = source.L("uid-1");
                Assert.True(email.is_processed);
                Assert.Equal("parsed", email.events);
                Assert.Equal("7", email.Z["invoice"]);
                Assert.Equal(10, email.Z.Count);

                email.check_delete_physical();
                Assert.Equal(0, Count(source, "EmailTable"));
                Assert.Equal(0, Count(source, "ExtraItemTable"));
                Assert.Empty(email.attachments);
            }
            finally
            {
                VS.L(config);
            }
        }

        [Fact]
        public void LogLineReachesThePipeWriterAndTheCurrentEmailsEvents()
        {
            MemoryStream pipe = new MemoryStream();
            EmailData email = new EmailData();
            Logger.U = new StreamWriter(pipe);
            Logger.S = email;
            try
            {
                Logger.T("a_b <c>", Logger.MessageType.general, null, null);
                Logger.T("stopped", Logger.MessageType.error, null, null);
            }
            finally
            {
                Logger.U = null;
                Logger.S = null;
            }
            string general = "\r\na-b &lt;c&gt;\r\n";
            string error = "\r\n\r\n--- FAILURE !!!! stopped\r\n";
            Assert.Equal(general + error, Encoding.UTF8.GetString(pipe.ToArray()));
            Assert.Equal(general + Environment.NewLine + error + Environment.NewLine, email.events);
        }

        // The main window's pipe reader (EvneFen/NW.cs:439-466) reads "<i<n>" and "<s<id>>text".
        [Fact]
        public void SourceAndProgressLinesAreTheOnesTheMainWindowReads()
        {
            MemoryStream pipe = new MemoryStream();
            Logger.U = new StreamWriter(pipe);
            try
            {
                Logger.T("start", Logger.MessageType.general, null, null);
                Logger.V(4);
                Logger.C(4, "me@example.com (1 of 2)");
                Logger.V(-1);
            }
            finally
            {
                Logger.U = null;
            }
            string[] lines = Encoding.UTF8.GetString(pipe.ToArray()).Split(new[] { "\r\n" }, StringSplitOptions.None);
            Assert.Equal(new[] { "", "start", "", "<i4", "<s4>me@example.com (1 of 2)", "<i-1" }, lines);
            Match match = Regex.Match(lines[4], "<s(?<id>\\d+)>(?<email>.*)");
            Assert.Equal("4", match.Groups["id"].Value);
            Assert.Equal("me@example.com (1 of 2)", match.Groups["email"].Value);
        }
    }
}
