using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using A;
using EmailParser.Logic;
using EmailParser.Logic.AutomatedProcesses;
using EmailParser.Logic.EmailParsers;
using EmailParser.Logic.EmailSources;
using Ionic.Zip;
using Xunit;
using Parser = EmailParser.Logic.EmailParsers.EmailParser;

namespace EmailParser.Tests
{
    // The configuration store and the engine are static, so these tests share one collection.
    [Collection("VS")]
    public class ConfigTests : IDisposable
    {
        readonly string dir = Path.Combine(Path.GetTempPath(), "cfg" + Guid.NewGuid().ToString("N"));
        readonly List<string> log = new List<string>();

        public ConfigTests()
        {
            Directory.CreateDirectory(dir);
            Clear();
            Logger.LogWriter = null;
            Logger.MessageCallback = m => log.Add(m);
        }

        static void Clear()
        {
            VS.email_sources.Clear();
            VS.email_parsers.Clear();
            VS.automated_processes.Clear();
        }

        public void Dispose()
        {
            Clear();
            Logger.MessageCallback = null;
            Logger.LogWriter = null;
            Directory.Delete(dir, true);
        }

        // Source 1 with filter 2 (from contains "alice"), parser 3 on the filter's passed output
        // with a regex field, process 4 on the parser, process 5 on process 4's failure.
        string BuildConfig()
        {
            string txt = Path.Combine(dir, "out.txt");
            EmailSourceFileSystemFolder source = new EmailSourceFileSystemFolder { id = 1, email_address = "box", folder_path = Path.Combine(dir, "in") };
            source.email_filters.Add(new EmailFilter { id = 2, name = "f", filters_email_from_the_email_source_id = 1, from = "alice", apply_from = true });
            Parser parser = new Parser { id = 3, name = "p", applied_to_emails_from_emailsource_or_filter_id = 2 };
            parser.fields.Add(new FieldRegExp { field_name = "order", get_field_from = StandardFieldKeys.Cleaned_Body, expression = @"Order: (?<order>\d+)" });
            VS.email_sources.Add(source);
            VS.email_parsers.Add(parser);
            VS.automated_processes.Add(new AutomatedProcessTXT { id = 4, name = "t", run_condition = AutomatedProcessBase.RunCondition.WhenFieldsAndEmailsAreAvailableFromEmailParser, apply_to_output_from_id = 3, TXT_file_path = txt, text_template = "order [[order]]" });
            VS.automated_processes.Add(new AutomatedProcessTXT { id = 5, name = "e", run_condition = AutomatedProcessBase.RunCondition.AfterThisActionFails, apply_to_output_from_id = -4, TXT_file_path = txt, text_template = "failed" });
            return txt;
        }

        [Fact]
        public void SavedConfigurationLoadsBackReplacedOrMergedWithIdsRemapped()
        {
            BuildConfig();
            VS.B = true;
            VS.D = 7;
            string folder = Path.Combine(dir, "config");
            VS.SaveConfig(folder, "my notes");
            VS.B = false;

            Assert.Equal("my notes", VS.L(folder, true, null));
            Assert.True(VS.B);
            Assert.Equal(7, VS.D);
            EmailSourceFileSystemFolder source = Assert.IsType<EmailSourceFileSystemFolder>(Assert.Single(VS.U));
            Assert.Equal(Path.Combine(dir, "in"), source.folder_path);
            EmailFilter filter = Assert.Single(source.email_filters);
            Assert.Equal("alice", filter.from);
            Assert.True(filter.apply_from);
            FieldRegExp field = Assert.IsType<FieldRegExp>(Assert.Single(Assert.Single(VS.W).fields));
            Assert.Equal(@"Order: (?<order>\d+)", field.expression);
            Assert.Equal(new[] { typeof(AutomatedProcessTXT), typeof(AutomatedProcessTXT) }, VS.Y.Select(p => p.GetType()));
            Assert.Equal("order [[order]]", ((AutomatedProcessTXT)VS.Y[0]).text_template);
            Assert.Empty(log);

            // A merge keeps the items in memory and renumbers the loaded ones past them; the links
            // inside the loaded set follow, the failure branch keeping its sign.
            VS.D = 9;
            VS.L(folder, false, null);
            Assert.Equal(9, VS.D);
            Assert.Equal(new[] { 1, 6 }, VS.U.Select(s => s.id));
            EmailFilter merged = VS.U[1].email_filters[0];
            Assert.Equal(7, merged.id);
            Assert.Equal(6, merged.filters_email_from_the_email_source_id);
            Assert.Equal(new[] { 3, 8 }, VS.W.Select(p => p.id));
            Assert.Equal(7, VS.W[1].applied_to_emails_from_emailsource_or_filter_id);
            Assert.Equal(new[] { 4, 5, 9, 10 }, VS.Y.Select(p => p.id));
            Assert.Equal(new[] { 3, -4, 8, -9 }, VS.Y.Select(p => p.apply_to_output_from_id));
        }

        // An import loads the unpacked configuration this way: merged into the active folder's
        // setup, which is then saved there.
        [Fact]
        public void ImportedConfigurationIsMergedAndSavedInTheActiveFolder()
        {
            BuildConfig();
            string exported = Path.Combine(dir, "exported");
            VS.SaveConfig(exported);
            string active = Path.Combine(dir, "active");
            VS.SaveConfig(active);

            VS.L(exported, false, active);
            Assert.Equal(active, VS.Z());
            VS.L(active, true, null);
            Assert.Equal(new[] { 1, 6 }, VS.U.Select(s => s.id));
            Assert.Equal(new[] { 4, 5, 9, 10 }, VS.Y.Select(p => p.id));
        }

        [Fact]
        public void UnreadableConfigurationIsReportedAndLeavesTheSetupAsItIs()
        {
            BuildConfig();
            string folder = Path.Combine(dir, "config");
            VS.SaveConfig(folder);
            string file = Assert.Single(Directory.GetFiles(dir, "*", SearchOption.AllDirectories));
            File.WriteAllText(file, "<SerializableState><email_sources>");

            Assert.Equal("", VS.L(folder, true, null));
            Assert.Equal(2, log.Count);
            Assert.Single(VS.U);
            // The unreadable file is kept under another name.
            Assert.Equal(2, Directory.GetFiles(dir, "*", SearchOption.AllDirectories).Length);
        }

        [Fact]
        public void ExportedZipHoldsTheSavedConfiguration()
        {
            BuildConfig();
            string folder = Path.Combine(dir, "config");
            VS.SaveConfig(folder);
            VS.L(folder, true, null);
            string zip = Path.Combine(dir, "backup.zip");

            VS.ExportConfigToZip(zip, "zip notes");

            Assert.Empty(log);
            using (ZipFile archive = ZipFile.Read(zip))
            using (MemoryStream entry = new MemoryStream())
            {
                Assert.Single(archive.Entries).Extract(entry);
                entry.Position = 0;
                SerializableState state = (SerializableState)new XmlSerializer(typeof(SerializableState)).Deserialize(entry);
                Assert.Equal("zip notes", state.notes);
                Assert.IsType<EmailSourceFileSystemFolder>(Assert.Single(state.email_sources));
                Assert.Equal(2, state.automated_processes.Count);
            }
        }

        // Every type a configuration may hold is named by an [XmlInclude] on its base class.
        [Fact]
        public void EveryIncludedTypeSurvivesTheConfigurationSerializer()
        {
            SerializableState state = new SerializableState
            {
                email_sources = Included<EmailSourceBase>().ToList(),
                email_parsers = new List<Parser> { new Parser() },
                automated_processes = Included<AutomatedProcessBase>().ToList(),
            };
            state.email_parsers[0].fields.AddRange(Included<FieldBase>());
            StringWriter xml = new StringWriter();
            new XmlSerializer(typeof(SerializableState)).Serialize(xml, state);

            SerializableState loaded = (SerializableState)new XmlSerializer(typeof(SerializableState)).Deserialize(new StringReader(xml.ToString()));

            Assert.Equal(state.email_sources.Select(s => s.GetType()), loaded.email_sources.Select(s => s.GetType()));
            Assert.Equal(state.email_parsers[0].fields.Select(f => f.GetType()), loaded.email_parsers[0].fields.Select(f => f.GetType()));
            Assert.Equal(state.automated_processes.Select(p => p.GetType()), loaded.automated_processes.Select(p => p.GetType()));
        }

        static IEnumerable<T> Included<T>()
        {
            return typeof(T).GetCustomAttributes(typeof(XmlIncludeAttribute), false).Cast<XmlIncludeAttribute>().Select(a => (T)Activator.CreateInstance(a.Type));
        }

        const string Eml = "From: alice@example.com\r\nTo: bob@example.com\r\nSubject: order\r\nDate: Mon, 1 Jan 2024 10:00:00 +0000\r\nMessage-ID: <1@example.com>\r\n\r\nOrder: 4711\r\n";

        // The engine runs the processes waiting for no e-mail first, then opens each source's
        // local store; the store's SQL is hidden, so the run ends there.
        [Fact]
        public void RunStartsWithTheProcessesBeforeAnyEmailAndStopsAtTheLocalStore()
        {
            string txt = BuildConfig();
            Directory.CreateDirectory(Path.Combine(dir, "in"));
            File.WriteAllText(Path.Combine(dir, "in", "1.eml"), Eml);
            VS.automated_processes.Add(new AutomatedProcessTXT { id = 11, run_condition = AutomatedProcessBase.RunCondition.BeforeAnyEmailIsProcessed, TXT_file_path = txt, text_template = "before" });
            // Points the store's folder at this test's folder (no file there: nothing is loaded).
            VS.L(Path.Combine(dir, "config"), false, null);
            Logger.LogWriter = new StreamWriter(new MemoryStream());

            // GetDbConnection hands back no connection, which GetOrCreateDb uses.
            Exception stop = Record.Exception(() => new OB().U());
            Assert.IsType<NullReferenceException>(stop);
            Assert.Contains("GetOrCreateDb", stop.StackTrace);

            Assert.Equal("before\n", File.ReadAllText(txt));
        }

        // Per e-mail: filters, then parsers, then the processes on their outputs; the processes
        // after all e-mails come last.
        [Fact]
        public void EachEmailGoesThroughFiltersParsersAndProcessesInOrder()
        {
            string txt = BuildConfig();
            VS.automated_processes.Add(new AutomatedProcessTXT { id = 11, run_condition = AutomatedProcessBase.RunCondition.BeforeAnyEmailIsProcessed, TXT_file_path = txt, text_template = "before" });
            VS.automated_processes.Add(new AutomatedProcessTXT { id = 12, run_condition = AutomatedProcessBase.RunCondition.AfterAllEmailsAreProcessed, TXT_file_path = txt, text_template = "after" });

            System.Collections.Specialized.NameValueCollection initial = OB.E();
            VS.U[0].output_email = new EmailData(Encoding.ASCII.GetBytes(Eml));
            OB.B();
            OB.S();
            OB.D(initial);
            OB.J();

            Assert.Same(VS.U[0].output_email, VS.U[0].email_filters[0].output_email_that_passed_the_filter);
            Assert.Equal("4711", VS.W[0].output_email.ExtractedMailData["order"]);
            Assert.Equal("before\norder 4711\nafter\n", File.ReadAllText(txt));
        }
    }
}
