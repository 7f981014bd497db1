using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using A;
using EmailParser.Logic;
using EmailParser.Logic.AutomatedProcesses;
using EmailParser.Logic.EmailSources;
using Microsoft.CSharp;
using MySql.Data.MySqlClient;
using OfficeOpenXml;
using Xunit;

namespace EmailParser.Tests
{
    /// <summary>
    /// Each process runs through the base's wrapper, as the engine runs it, on a record built from
    /// .eml bytes with fields added as a parser adds them. Services listen on 127.0.0.1 only.
    /// </summary>
    [Collection("VS")]
    public class ProcessTests : IDisposable
    {
        const string Eml = "From: Alice <alice@example.com>\r\nTo: orders@example.com\r\nSubject: Order 42\r\n" +
            "Date: Mon, 2 Jun 2025 10:00:00 +0000\r\nMIME-Version: 1.0\r\nContent-Type: multipart/mixed; boundary=\"b1\"\r\n\r\n" +
            "--b1\r\nContent-Type: text/plain\r\n\r\nPlease ship order 42.\r\n" +
            "--b1\r\nContent-Type: text/plain; name=\"note.txt\"\r\nContent-Disposition: attachment; filename=\"note.txt\"\r\n\r\nattached note\r\n--b1--\r\n";
        const string MySqlSettings = "server=127.0.0.1;port=3306;database=emailparser_test;Uid=emailparser;Pwd=emailparser;";

        readonly string dir = Path.Combine(Path.GetTempPath(), "ep-proc-" + Guid.NewGuid().ToString("N"));
        readonly List<string> log = new List<string>();
        readonly Logger.MessageHandler handler;

        public ProcessTests()
        {
            Directory.CreateDirectory(dir);
            handler = s => { lock (log) log.Add(s); };
            Logger.MessageCallback += handler;
        }

        public void Dispose()
        {
            Logger.MessageCallback -= handler;
            Directory.Delete(dir, true);
        }

        static EmailData Email(string customer = "Alice")
        {
            EmailData email = new EmailData(Encoding.ASCII.GetBytes(Eml));
            email.ExtractedMailData.Add("customer", customer);
            email.ExtractedMailData.Add("amount", "42");
            return email;
        }

        string Path_(string name) => Path.Combine(dir, name);

        // Other test classes may log at the same time.
        string[] Log() { lock (log) return log.ToArray(); }

        [Fact]
        public void ExcelAppendsARowToANewFileThenASecond()
        {
            AutomatedProcessExcel process = new AutomatedProcessExcel { excel_file_path = Path_("orders.xlsx"), excel_sheet_name = "Orders" };
            process.columns.AddRange(new[] { "customer", "amount" });
            Assert.True(process.B(Email(), null, false));
            Assert.True(process.B(Email("Bob"), null, false));
            using (ExcelPackage package = new ExcelPackage(new FileInfo(Path_("orders.xlsx"))))
            {
                ExcelWorksheet sheet = package.Workbook.Worksheets["Orders"];
                Assert.Equal(2, sheet.Dimension.End.Row);
                Assert.Equal("Alice", sheet.Cells[1, 1].Text);
                Assert.Equal("Bob", sheet.Cells[2, 1].Text);
                Assert.Equal("42", sheet.Cells[2, 2].Text);
            }
        }

        string Sheet()
        {
            string path = Path_("book.xlsx");
            using (ExcelPackage package = new ExcelPackage(new FileInfo(path)))
            {
                ExcelWorksheet sheet = package.Workbook.Worksheets.Add("Orders");
                string[,] cells = { { "Order", "Customer", "Status" }, { "41", "Bob", "open" }, { "42", "Alice", "open" } };
                for (int r = 0; r < 3; r++)
                    for (int c = 0; c < 3; c++)
                        sheet.Cells[r + 1, c + 1].Value = cells[r, c];
                package.Save();
            }
            return path;
        }

        string Cell(string path, int row, int column)
        {
            using (ExcelPackage package = new ExcelPackage(new FileInfo(path)))
                return package.Workbook.Worksheets["Orders"].Cells[row, column].Text;
        }

        [Fact]
        public void ExcelFindPutsTheMatchingRowInAFieldAndFailsWithoutMatch()
        {
            AutomatedProcessExcelFind process = new AutomatedProcessExcelFind { excel_file_path = Sheet(), excel_sheet_name = "Orders", target_field_name = "row" };
            process.conditions.Add(new AutomatedProcessExcelFind.Condition { enabled = true, column = 2, condition = AutomatedProcessBifurcator.BifurcatorCondition.IsEqual, value = "[[customer]]" });
            process.conditions.Add(new AutomatedProcessExcelFind.Condition { enabled = false, column = 3, value = "never" });
            EmailData email = Email();
            Assert.True(process.B(email, null, false));
            Assert.Equal("3", email.fields["row"]);
            Assert.False(process.B(Email("Carol"), null, false));
        }

        [Fact]
        public void ExcelReadNamesFieldsAfterTheFirstRow()
        {
            AutomatedProcessExcelRead process = new AutomatedProcessExcelRead { excel_file_path = Sheet(), excel_sheet_name = "Orders", row_number = "[[row]]" };
            EmailData email = Email();
            email.ExtractedMailData.Add("row", "3");
            Assert.True(process.B(email, null, false));
            Assert.Equal("42", email.fields["Order"]);
            Assert.Equal("open", email.fields["Status"]);
        }

        [Fact]
        public void ExcelUpdateAndDeleteFindTheRowByItsKey()
        {
            string path = Sheet();
            AutomatedProcessExcelUpdate update = new AutomatedProcessExcelUpdate { excel_file_path = path, excel_sheet_name = "Orders", key = "[[amount]]", column = 3, value = "shipped to [[customer]]" };
            Assert.True(update.B(Email(), null, false));
            Assert.Equal("shipped to Alice", Cell(path, 3, 3));
            AutomatedProcessExcelDelete delete = new AutomatedProcessExcelDelete { excel_file_path = path, excel_sheet_name = "Orders", key = "41" };
            Assert.True(delete.B(Email(), null, false));
            Assert.Equal("Alice", Cell(path, 2, 2));
            Assert.False(delete.B(Email(), null, false));
        }

        [Fact]
        public void TextFileGetsALinePerRun()
        {
            AutomatedProcessTXT process = new AutomatedProcessTXT { TXT_file_path = Path_("out.txt"), text_template = "[[customer]];[[amount]]" };
            Assert.True(process.B(Email(), null, false));
            Assert.True(process.B(Email("Bob"), null, false));
            Assert.Equal("Alice;42\nBob;42\n", File.ReadAllText(Path_("out.txt")));
        }

        static string Scalar(string sql)
        {
            using (MySqlConnection connection = new MySqlConnection(MySqlSettings))
            {
                connection.Open();
                object result = new MySqlCommand(sql, connection).ExecuteScalar();
                return result == null ? null : result.ToString();
            }
        }

        [Fact]
        public void MySqlRunsItsSqlWithTheFieldsAsParameters()
        {
            string table = "orders_" + Guid.NewGuid().ToString("N");
            Scalar("CREATE TABLE " + table + " (customer VARCHAR(50), amount INT)");
            try
            {
                AutomatedProcessMySQL process = new AutomatedProcessMySQL { server_address = "127.0.0.1", server_port = 3306, database_name = "emailparser_test", user_name = "emailparser", password = "emailparser",
                    sql_sentence = "INSERT INTO " + table + " (customer, amount) VALUES ({[[customer]]}, {[[amount]]})" };
                Assert.True(process.B(Email("O'Brien"), null, false));
                Assert.Equal("O'Brien", Scalar("SELECT customer FROM " + table + " WHERE amount = 42"));
                process.sql_sentence = "SELECT amount AS found FROM " + table + " WHERE customer = {[[customer]]}";
                EmailData email = Email("O'Brien");
                Assert.True(process.B(email, null, false));
                Assert.Equal("42", email.fields["found"]);
                // A field outside braces is a parameter too, also where the statement quotes it.
                process.sql_sentence = "SELECT amount AS quoted FROM " + table + " WHERE customer = '[[customer]]'";
                Assert.True(process.B(email, null, false));
                Assert.Equal("42", email.fields["quoted"]);
            }
            finally { Scalar("DROP TABLE " + table); }
        }

        [Fact]
        public void MySqlWithoutServerGivesItsOwnError()
        {
            AutomatedProcessMySQL process = new AutomatedProcessMySQL { database_name = "emailparser_test", user_name = "emailparser", sql_sentence = "SELECT 1" };
            Assert.False(process.B(Email(), null, false));
            Assert.Contains("Error: You must specify a server address for connecting to MySQL database.", Log());
        }

        [Fact]
        public void OdbcRunsItsSqlThroughTheDsn()
        {
            string table = "odbc_" + Guid.NewGuid().ToString("N");
            Scalar("CREATE TABLE " + table + " (customer VARCHAR(50), amount INT)");
            try
            {
                AutomatedProcessODBC process = new AutomatedProcessODBC { odbc_dsn = "EmailParserTest", sql_statement = "INSERT INTO " + table + " (customer, amount) VALUES ('[[customer]]', [[amount]])" };
                Assert.True(process.B(Email("O'Brien"), null, false));
                Assert.Equal("O'Brien", Scalar("SELECT customer FROM " + table + " WHERE amount = 42"));
                // The fields are parameters, so a backslash is stored as it is.
                Assert.True(process.B(Email(@"Sales\North"), null, false));
                Assert.Equal(@"Sales\North", Scalar("SELECT customer FROM " + table + " WHERE customer LIKE 'Sales%'"));
            }
            finally { Scalar("DROP TABLE " + table); }
        }

        [Fact]
        public void MsSqlReportsTheFailedConnectionThroughTheWrapper()
        {
            AutomatedProcessMsSQL process = new AutomatedProcessMsSQL { connection_string = "Server=127.0.0.1,1;User Id=sa;Password=x;Connect Timeout=3", sql_sentence = "SELECT {{[[customer]]}}" };
            Assert.False(process.B(Email(), null, false));
            Assert.Contains(Log(), l => l != null && l.StartsWith(Localization.Current.GetString("job_starter_thows_an_error")));
        }

        /// <summary>
        /// Takes the mails that MailKit sends to 127.0.0.1 and keeps their DATA.
        /// </summary>
        sealed class SmtpReceiver : IDisposable
        {
            readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            public readonly List<string> Messages = new List<string>();
            public int Port => ((IPEndPoint)listener.LocalEndpoint).Port;

            public SmtpReceiver()
            {
                listener.Start();
                new Thread(Serve) { IsBackground = true }.Start();
            }

            void Serve()
            {
                try
                {
                    while (true)
                        using (TcpClient client = listener.AcceptTcpClient())
                        {
                            StreamReader reader = new StreamReader(client.GetStream(), Encoding.ASCII);
                            StreamWriter writer = new StreamWriter(client.GetStream(), Encoding.ASCII) { NewLine = "\r\n", AutoFlush = true };
                            writer.WriteLine("220 localhost");
                            string line;
                            while ((line = reader.ReadLine()) != null)
                            {
                                if (line.StartsWith("DATA", StringComparison.OrdinalIgnoreCase))
                                {
                                    writer.WriteLine("354 go on");
                                    StringBuilder data = new StringBuilder();
                                    while ((line = reader.ReadLine()) != null && line != ".")
                                        data.AppendLine(line);
                                    lock (Messages) Messages.Add(data.ToString());
                                }
                                else if (line.StartsWith("QUIT", StringComparison.OrdinalIgnoreCase))
                                {
                                    writer.WriteLine("221 bye");
                                    break;
                                }
                                writer.WriteLine("250 OK");
                            }
                        }
                }
                catch (Exception) { }
            }

            public void Dispose() => listener.Stop();
        }

        [Fact]
        public void SendEmailSendsANewMessageThroughSmtp()
        {
            using (SmtpReceiver receiver = new SmtpReceiver())
            {
                AutomatedProcessSendEmail process = new AutomatedProcessSendEmail { SMTP_server = "127.0.0.1", SMTP_server_port = receiver.Port,
                    email_From = "parser@example.com", email_To = "boss@example.com", email_Subject = "Order [[amount]]", email_Body = "Customer [[customer]]", email_Body_HTML = "" };
                Assert.True(process.B(Email(), null, false));
                MimeKit.MimeMessage sent = MimeKit.MimeMessage.Load(new MemoryStream(Encoding.ASCII.GetBytes(receiver.Messages.Single())));
                Assert.Equal("Order 42", sent.Subject);
                Assert.Contains("Customer Alice", sent.TextBody);
            }
        }

        [Fact]
        public void ForwardSendsTheProcessedMessageThroughSmtp()
        {
            using (SmtpReceiver receiver = new SmtpReceiver())
            {
                AutomatedProcessEmailForward process = new AutomatedProcessEmailForward { SMTP_server = "127.0.0.1", SMTP_server_port = receiver.Port,
                    email_From = "parser@example.com", email_To = "boss@example.com", email_Subject = "Fwd: order [[amount]] of [[customer]]" };
                Assert.True(process.B(Email(), null, false));
                MimeKit.MimeMessage sent = MimeKit.MimeMessage.Load(new MemoryStream(Encoding.ASCII.GetBytes(receiver.Messages.Single())));
                Assert.Equal("Fwd: order 42 of Alice", sent.Subject);
                Assert.Equal("boss@example.com", sent.To.Mailboxes.Single().Address);
                Assert.Contains("Please ship order 42.", sent.TextBody);
                Assert.Equal("note.txt", sent.Attachments.Single().ContentDisposition.FileName);
            }
        }

        [Fact]
        public void EmailSaverSavesEml()
        {
            AutomatedProcessEmailSaver process = new AutomatedProcessEmailSaver { save_emails_to = dir + Path.DirectorySeparatorChar, save_as_format = AutomatedProcessEmailSaver.EmailFormat.EML };
            EmailData email = Email();
            Assert.True(process.B(email, null, false));
            Assert.Equal("Order 42", MimeKit.MimeMessage.Load(email.fields["__SavedEmailFullName__"]).Subject);
        }

        [Fact]
        public void EmailSaverSavesMsg()
        {
            AutomatedProcessEmailSaver process = new AutomatedProcessEmailSaver { save_emails_to = dir + Path.DirectorySeparatorChar, save_as_format = AutomatedProcessEmailSaver.EmailFormat.MSG };
            EmailData email = Email();
            Assert.True(process.B(email, null, false));
            byte[] saved = File.ReadAllBytes(email.fields["__SavedEmailFullName__"]);
            Assert.Equal(new byte[] { 0xD0, 0xCF, 0x11, 0xE0 }, saved.Take(4));
            Assert.Contains("Order 42", Encoding.Unicode.GetString(saved));
        }

        [Fact]
        public void AttachmentSaverSavesTheAttachmentsToAFolder()
        {
            AutomatedProcessAttachmentSaver process = new AutomatedProcessAttachmentSaver { save_email_attachments_to = Path_("att") };
            Assert.True(process.B(Email(), null, false));
            Assert.Equal("attached note", File.ReadAllText(Path.Combine(Path_("att"), "note.txt")).Trim());
        }

        T Add<T>(T process, int id, int input, AutomatedProcessBase.RunCondition condition) where T : AutomatedProcessBase
        {
            process.id = id;
            process.apply_to_output_from_id = input;
            process.run_condition = condition;
            VS.automated_processes.Add(process);
            return process;
        }

        // The deleter finds its source through its input, as the engine's configuration joins them;
        // the folder source deletes the e-mail's file (its uid).
        [Fact]
        public void EmailDeleterDeletesTheEmailAtItsFolderSource()
        {
            File.WriteAllText(Path_("a.eml"), Eml);
            File.WriteAllText(Path_("b.eml"), Eml);
            EmailSourceFileSystemFolder source = new EmailSourceFileSystemFolder { id = 9400, folder_path = dir };
            VS.email_sources.Add(source);
            try
            {
                EmailData email = Email();
                email.Uid = "a.eml";
                AutomatedProcessEmailDeleter deleter = new AutomatedProcessEmailDeleter { id = 9401, apply_to_output_from_id = 9400, run_condition = AutomatedProcessBase.RunCondition.WhenFieldsAndEmailsAreAvailableFromEmailParser };
                Assert.True(deleter.B(email, null, false));
                Assert.Equal(new[] { "b.eml" }, Directory.GetFiles(dir).Select(Path.GetFileName));
            }
            finally { VS.email_sources.Remove(source); }
        }

        [Fact]
        public void BifurcatorRunsTheChildrenOfTheBranchTaken()
        {
            try
            {
                AutomatedProcessBifurcator branch = Add(new AutomatedProcessBifurcator { left_side = "[[customer]]", right_side = "Alice" }, 9101, 9100, AutomatedProcessBase.RunCondition.WhenFieldsAndEmailsAreAvailableFromEmailParser);
                AutomatedProcessStaticFields yes = Add(new AutomatedProcessStaticFields(), 9102, 9101, AutomatedProcessBase.RunCondition.WhenAConditionIsMet);
                yes.field_names.Add("branch"); yes.field_values.Add("met by [[customer]]");
                AutomatedProcessStaticFields no = Add(new AutomatedProcessStaticFields(), 9103, -9101, AutomatedProcessBase.RunCondition.WhenAConditionIsNotMet);
                no.field_names.Add("branch"); no.field_values.Add("not met");

                EmailData email = Email();
                Assert.True(branch.B(email, null, false));
                Assert.Equal("met by Alice", email.fields["branch"]);
                email = Email("Bob");
                Assert.False(branch.B(email, null, false));
                Assert.Equal("not met", email.fields["branch"]);
            }
            finally { VS.automated_processes.RemoveAll(p => p.id > 9100 && p.id < 9200); }
        }

        [Fact]
        public void RepeatRunsItsChildrenOncePerValue()
        {
            try
            {
                AutomatedProcessRepeat repeat = Add(new AutomatedProcessRepeat { iterate_on_these_fields = new List<string> { "item" } }, 9201, 9200, AutomatedProcessBase.RunCondition.WhenFieldsAndEmailsAreAvailableFromEmailParser);
                Add(new AutomatedProcessTXT { TXT_file_path = Path_("items.txt"), text_template = "[[item]] for [[customer]]" }, 9202, 9201, AutomatedProcessBase.RunCondition.AfterThisActionSuccessfullyRuns);
                EmailData email = Email();
                email.ExtractedMailData.Add("item", "pen");
                email.ExtractedMailData.Add("item", "ink");
                Assert.True(repeat.B(email, null, false));
                Assert.Equal("pen for Alice\nink for Alice\n", File.ReadAllText(Path_("items.txt")));
            }
            finally { VS.automated_processes.RemoveAll(p => p.id > 9200 && p.id < 9300); }
        }

        [Fact]
        public void ExternalProgramGetsTheFieldsInItsArguments()
        {
            AutomatedProcessRunExternalProgram process = new AutomatedProcessRunExternalProgram { program_path = "/bin/echo", parameters = "[[customer]] ordered [[amount]]" };
            Assert.True(process.B(Email(), null, false));
            Assert.Contains("Alice ordered 42", Log());
        }

        [Fact]
        public void ShellCommandGetsTheFieldsInItsCommand()
        {
            AutomatedProcessRunShellCommand process = new AutomatedProcessRunShellCommand { shell_command = "echo \"[[customer]] $((40+2))\" > '" + Path_("shell.txt") + "'" };
            Assert.True(process.B(Email(), null, false));
            Assert.Equal("Alice 42\n", File.ReadAllText(Path_("shell.txt")));
        }

        [Fact]
        public void ScriptSetsAField()
        {
            // The script compiles against the program's entry assembly, which a test runner lacks:
            // a small host program runs the process here.
            string bin = AppDomain.CurrentDomain.BaseDirectory;
            string host = "class Host { static void Main(string[] a) {\n" +
                "  var process = new EmailParser.Logic.AutomatedProcesses.AutomatedProcessScript { script = System.IO.File.ReadAllText(a[0]) };\n" +
                "  var email = new EmailParser.EmailData(System.IO.File.ReadAllBytes(a[1]));\n" +
                "  email.ExtractedMailData.Add(\"customer\", \"Alice\");\n" +
                "  System.Console.Write(process.B(email, null, false) + \" \" + email.fields[\"greeting\"]); } }";
            CompilerParameters parameters = new CompilerParameters(new[] { Path.Combine(bin, "EmailParser.exe"), "System.dll" }, Path_("host.exe")) { GenerateExecutable = true };
            Assert.False(new CSharpCodeProvider().CompileAssemblyFromSource(parameters, host).Errors.HasErrors);
            File.Copy(Path.Combine(bin, "EmailParser.Tests.dll.config"), Path_("host.exe.config"));
            File.WriteAllText(Path_("script.cs"),
                "using System.Collections.Specialized;\n" +
                "public class Greeter : EmailParser.Logic.ScriptingInterface.ScriptBasedAutomatedProcess {\n" +
                "  public override bool Run(System.Net.Mail.MailMessage msg, NameValueCollection fields) { fields.Add(\"greeting\", \"Hello \" + fields[\"customer\"] + \" re \" + msg.Subject); return true; }\n" +
                "}\n");
            File.WriteAllText(Path_("mail.eml"), Eml);
            ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + Path_("host.exe") + "\" \"" + Path_("script.cs") + "\" \"" + Path_("mail.eml") + "\"")
                { UseShellExecute = false, RedirectStandardOutput = true, WorkingDirectory = bin };
            start.EnvironmentVariables["MONO_PATH"] = bin;
            using (Process host_process = Process.Start(start))
            {
                string output = host_process.StandardOutput.ReadToEnd();
                host_process.WaitForExit();
                Assert.Equal("True Hello Alice re Order 42", output);
            }
        }
    }
}
