using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Mail;
using System.Text;
using A;
using EmailParser.Logic;
using EmailParser.Logic.EmailSources;
using MailKit;
using MailKit.Net.Imap;
using MailKit.Net.Pop3;
using MailKit.Security;
using MimeKit;
using Xunit;

namespace EmailParser.Tests
{
    // The sources run against the Dovecot that .ci/run starts on 127.0.0.1 (IMAP 10143, POP3
    // 10110; any user name, password "eptest", so each test has a mailbox of its own).
    //
    // The local store stops every source job: GetDbConnection builds its connection string from
    // hidden strings (EmailSourceBase.cs:146, Strings.Get(92068) and (92093)), so it hands back no
    // connection, and the first store access throws. In the engine's order that is C
    // (GetOrCreateDb, EmailSourceBase.cs:115); the fetch D goes on up to the uids already stored
    // (get_all_mail_source_messages_uids -> SearchEmails), after the source has read its server,
    // folder or files. These tests run the sources that far, then show the mail the source reads
    // through its Send Test or by deleting one e-mail at the source by its uid. They share the
    // configuration store and the log with the "VS" collection.
    [Collection("VS")]
    public class SourceTests
    {
        const string Password = "eptest";

        static byte[] Eml(string subject, string date = "Mon, 02 Jun 2025 10:00:00 +0000", string body = "Invoice 4711")
        {
            return Encoding.ASCII.GetBytes("From: Shop <shop@example.com>\r\nTo: me@example.com\r\nSubject: " + subject +
                "\r\nDate: " + date + "\r\nMIME-Version: 1.0\r\nContent-Type: text/plain\r\n\r\n" + body + "\r\n");
        }

        // A new mailbox holding two messages in its INBOX; returns its user name.
        static string MailboxWithTwoMessages()
        {
            string user = "src" + Guid.NewGuid().ToString("N");
            using (ImapClient client = new ImapClient())
            {
                client.Connect("127.0.0.1", 10143, SecureSocketOptions.None);
                client.Authenticate(user, Password);
                client.Inbox.Append(new MailKit.AppendRequest(MimeMessage.Load(new MemoryStream(Eml("First")))));
                client.Inbox.Append(new MailKit.AppendRequest(MimeMessage.Load(new MemoryStream(Eml("Second")))));
                client.Disconnect(true);
            }
            return user;
        }

        // The subjects left in the mailbox's INBOX.
        static string[] Subjects(string user)
        {
            using (ImapClient client = new ImapClient())
            {
                client.Connect("127.0.0.1", 10143, SecureSocketOptions.None);
                client.Authenticate(user, Password);
                client.Inbox.Open(FolderAccess.ReadOnly);
                return client.Inbox.Fetch(0, -1, MessageSummaryItems.Envelope).Select(m => m.Envelope.Subject).ToArray();
            }
        }

        // The lines logged while the action runs.
        static List<string> Logged(Action action)
        {
            List<string> lines = new List<string>();
            Logger.MessageHandler handler = s => { lock (lines) lines.Add(s); };
            Logger.MessageCallback += handler;
            try { action(); }
            finally { Logger.MessageCallback -= handler; }
            return lines;
        }

        static string TempFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "src" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        // Runs the source as OB.U does: C, then D (its failure reported by OB.W), V, N, L.
        // Returns the exception that stops it.
        static Exception RunAsEngine(EmailSourceBase source)
        {
            return Record.Exception(() =>
            {
                source.C();
                try { source.D(); } catch (Exception ex) { OB.W(ex); }
                source.V();
                foreach (string uid in source.N()) source.L(uid);
            });
        }

        // The fetch reached the uids already stored, past reading its server, folder or files.
        // (GetDbConnection makes the store's folder before it fails; it is removed again.)
        static void AssertFetchStopsAtTheStore(EmailSourceBase source)
        {
            try
            {
                Exception stop = RunAsEngine(source);
                Assert.Contains("GetOrCreateDb", stop.StackTrace);
                stop = Record.Exception(() => source.D());
                Assert.NotNull(stop);
                Assert.Contains("SearchEmails", stop.StackTrace);
            }
            finally
            {
                string store = AppFolders.DatabasesFolder + VG.W(77379) + source.id + VG.W(77379);
                if (Directory.Exists(store)) Directory.Delete(store, true);
            }
        }

        [Fact]
        public void ImapSourceReadsTheFolderDeletesAnEmailByItsUidAndAWrongPasswordGivesTheLoginError()
        {
            string user = MailboxWithTwoMessages();
            EmailSourceIMAP source = new EmailSourceIMAP { id = 9301, server_address = "127.0.0.1", server_port = 10143, user_name = user, password = Password, inbox_imap_folder = "INBOX" };
            AssertFetchStopsAtTheStore(source);
            // Deleted at the source by its uid (the first message of a new mailbox has uid 1).
            source.delete_emails(new EmailData { Uid = "1" });
            Assert.Equal(new[] { "Second" }, Subjects(user));
            Assert.Contains("INBOX", source.GetServerMailboxStructure());

            source.password = "wrong";
            Exception login = Record.Exception(() => source.D());
            Assert.IsType<AuthenticationException>(login);
            OB.W(login);
        }

        [Fact]
        public void PopSourceReadsTheMailboxAndDeletesAnEmailByItsUid()
        {
            string user = MailboxWithTwoMessages(), uid;
            EmailSourcePOP source = new EmailSourcePOP { id = 9302, server_address = "127.0.0.1", server_port = 10110, user_name = user, password = Password };
            AssertFetchStopsAtTheStore(source);
            using (Pop3Client client = new Pop3Client())
            {
                client.Connect("127.0.0.1", 10110, SecureSocketOptions.None);
                client.Authenticate(user, Password);
                uid = client.GetMessageUid(0);
            }
            source.delete_emails(new EmailData { Uid = uid });
            Assert.Equal(new[] { "Second" }, Subjects(user));
            Assert.Equal("Email could not be found on the server.", Record.Exception(() => source.delete_emails(new EmailData { Uid = uid })).Message);
        }

        [Fact]
        public void FolderSourceReadsTheEmlFiles()
        {
            string folder = TempFolder();
            try
            {
                File.WriteAllBytes(Path.Combine(folder, "a.eml"), Eml("First"));
                File.WriteAllBytes(Path.Combine(folder, "b.eml"), Eml("Second"));
                EmailSourceFileSystemFolder source = new EmailSourceFileSystemFolder { id = 9303, folder_path = folder };
                AssertFetchStopsAtTheStore(source);
                // The source editor's Send Test counts the e-mail files.
                Assert.Contains("2 email file(s) in " + folder, Logged(source.TestConnection));
                Assert.IsType<DirectoryNotFoundException>(Record.Exception(() => new EmailSourceFileSystemFolder { folder_path = Path.Combine(folder, "none") }.D()));
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        // The .pst reader's stand-in reads a folder tree of .eml files (stubs/MailBee/Outlook.cs).
        [Fact]
        public void OutlookFolderSourceReadsItsFolderOnTheStandIn()
        {
            string pst = TempFolder();
            try
            {
                Directory.CreateDirectory(Path.Combine(pst, "Inbox"));
                File.WriteAllBytes(Path.Combine(pst, "Inbox", "a.eml"), Eml("First"));
                File.WriteAllBytes(Path.Combine(pst, "Inbox", "b.eml"), Eml("Second"));
                EmailSourceOutlookFolder source = new EmailSourceOutlookFolder { id = 9305, PST_file_path = pst, outlook_folder = "Inbox" };
                AssertFetchStopsAtTheStore(source);

                var folders = source.GetSubFolders();
                Assert.Equal("Inbox", folders[0].First);
                Assert.Equal(2, folders[0].Second);

                source = new EmailSourceOutlookFolder { PST_file_path = pst, outlook_folder = "Sent" };
                Assert.StartsWith("No outlook folder called \"Sent\"", Record.Exception(() => source.D()).Message);
            }
            finally
            {
                Directory.Delete(pst, true);
            }
        }

        // The engine runs a filter by U on the e-mail its source puts out; the filter finds the
        // source and the filters it combines by id in the configuration.
        static bool Passes(EmailData email, params EmailFilter[] filters)
        {
            EmailSourceEmpty source = new EmailSourceEmpty { id = 9310, output_email = email };
            for (int i = 0; i < filters.Length; i++)
            {
                filters[i].id = 9311 + i;
                filters[i].filters_email_from_the_email_source_id = 9310;
                source.email_filters.Add(filters[i]);
            }
            VS.email_sources.Add(source);
            try
            {
                filters[0].U();
            }
            finally
            {
                VS.email_sources.Remove(source);
            }
            Assert.True(filters[0].output_email_that_passed_the_filter == email ^ filters[0].output_email_that_have_not_passed_the_filter == email);
            return filters[0].output_email_that_passed_the_filter == email;
        }

        [Fact]
        public void FilterPassesAndRejectsOnEachCondition()
        {
            EmailData email = new EmailData(Eml("Invoice 4711 for June", "Mon, 02 Jun 2025 10:00:00 +0000", "Total: 99.50 EUR"));
            DateTime sent = email.sent_date_time;

            Assert.True(Passes(email, new EmailFilter()));
            Assert.True(Passes(email, new EmailFilter { apply_from = true, from = "SHOP@example" }));
            Assert.False(Passes(email, new EmailFilter { apply_from = true, from = "bank@" }));
            Assert.True(Passes(email, new EmailFilter { apply_to = true, to = "me@example.com" }));
            Assert.False(Passes(email, new EmailFilter { apply_to = true, to = "you@" }));
            Assert.True(Passes(email, new EmailFilter { apply_subject = true, subject = "invoice" }));
            Assert.False(Passes(email, new EmailFilter { apply_subject = true, subject = "reminder" }));
            Assert.True(Passes(email, new EmailFilter { apply_body = true, body = "99.50" }));
            Assert.False(Passes(email, new EmailFilter { apply_body = true, body = "100.00" }));
            Assert.True(Passes(email, new EmailFilter { apply_received_after = true, received_after = sent.AddDays(-1) }));
            Assert.False(Passes(email, new EmailFilter { apply_received_after = true, received_after = sent.AddSeconds(1) }));
            Assert.True(Passes(email, new EmailFilter { apply_received_before = true, received_before = sent }));
            Assert.False(Passes(email, new EmailFilter { apply_received_before = true, received_before = sent.AddSeconds(-1) }));
            Assert.False(Passes(email, new EmailFilter { apply_subject = true, subject = "invoice", apply_body = true, body = "100.00" }));
        }

        [Fact]
        public void CombinedFilterFollowsAnyAndAll()
        {
            EmailData email = new EmailData(Eml("Invoice 4711"));
            var expected = new Dictionary<EmailFilter.AdditionalFilterCondition, bool>
            {
                { EmailFilter.AdditionalFilterCondition.Must_pass_any_of_the_following_filters, true },
                { EmailFilter.AdditionalFilterCondition.Must_pass_all_of_the_following_filters, false },
                { EmailFilter.AdditionalFilterCondition.Must_be_blocked_by_any_of_the_following_filters, true },
                { EmailFilter.AdditionalFilterCondition.Must_be_blocked_by_all_of_the_following_filters, false },
            };
            foreach (var condition in expected)
            {
                EmailFilter passing = new EmailFilter { apply_subject = true, subject = "invoice" };
                EmailFilter blocking = new EmailFilter { apply_subject = true, subject = "reminder" };
                EmailFilter combined = new EmailFilter { apply_additional_filters = true, ids_of_additional_filters = { 9312, 9313 }, additional_filters_condition = condition.Key };
                Assert.Equal(condition.Value, Passes(email, combined, passing, blocking));
            }

            // A filter that lists a deleted filter or itself is decided by the filters that remain.
            EmailFilter listingItself = new EmailFilter { apply_additional_filters = true, ids_of_additional_filters = { 9399, 9311, 9312 }, additional_filters_condition = EmailFilter.AdditionalFilterCondition.Must_pass_any_of_the_following_filters };
            Assert.True(Passes(email, listingItself, new EmailFilter { apply_subject = true, subject = "invoice" }));
        }

        // CodeDom's C# compiler builds the script's ScriptBasedEmailFilter and it decides. Through
        // Filter the script is not reached: with no text/plain view named by the hidden
        // EmbeddedStrings.Strings.text_plain, Filter adds one of that media type
        // (EmailFilter.cs:413), which throws, so the e-mail is rejected.
        [Fact]
        public void ScriptFilterCompilesAndDecides()
        {
            EmailFilter filter = new EmailFilter
            {
                apply_script_filter = true,
                script_filter = "using System.Net.Mail;\r\npublic class InvoicesOnly : EmailParser.Logic.ScriptingInterface.ScriptBasedEmailFilter\r\n" +
                    "{\r\n    public override bool FilterEmail(MailMessage msg) { return msg.Subject.Contains(\"Invoice\"); }\r\n}\r\n"
            };
            Assert.True(filter.FilterScript(new MailMessage("shop@example.com", "me@example.com", "Invoice 4711", "")));
            Assert.False(filter.FilterScript(new MailMessage("shop@example.com", "me@example.com", "Reminder", "")));

            Assert.False(Passes(new EmailData(Eml("Invoice 4711")), filter));
        }
    }
}
