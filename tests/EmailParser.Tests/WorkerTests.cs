using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Pipes;
using System.Linq;
using A;
using EmailParser.Logic.AutomatedProcesses;
using EmailParser.Logic.EmailParsers;
using EmailParser.Logic.EmailSources;
using Xunit;
using Parser = EmailParser.Logic.EmailParsers.EmailParser;

namespace EmailParser.Tests
{
    // The program in worker mode, started as the main window starts it, reporting on a pipe.
    [Collection("VS")]
    public class WorkerTests : IDisposable
    {
        readonly string dir = Path.Combine(Path.GetTempPath(), "wrk" + Guid.NewGuid().ToString("N"));

        public WorkerTests()
        {
            Directory.CreateDirectory(dir);
            Clear();
        }

        public void Dispose()
        {
            Clear();
            VS.J = false;
            VS.E = "";
            VS.T = 4;
            VS.V = false;
            VS.C = 2;
            Directory.Delete(dir, true);
        }

        static void Clear()
        {
            VS.email_sources.Clear();
            VS.email_parsers.Clear();
            VS.automated_processes.Clear();
        }

        static AutomatedProcessTXT Txt(int id, AutomatedProcessBase.RunCondition condition, int input, string file, string text)
        {
            return new AutomatedProcessTXT { id = id, name = "p" + id, run_condition = condition, apply_to_output_from_id = input, TXT_file_path = file, text_template = text };
        }

        // Starts EmailParser.exe the way NW.NotAService_DoWork does, as the server end of its pipe,
        // and returns the lines it sends; onLine sees each line while the worker still runs.
        static List<string> RunWorker(string folder, Action<string, Process> onLine = null)
        {
            string pipeName = "wrk" + Guid.NewGuid().ToString("N");
            List<string> lines = new List<string>();
            using (NamedPipeServerStream pipe = new NamedPipeServerStream(pipeName, PipeDirection.In, 1, PipeTransmissionMode.Byte, PipeOptions.Asynchronous))
            {
                ProcessStartInfo startInfo = new ProcessStartInfo();
                startInfo.CreateNoWindow = true;
                // CodeBase, not Location: the runner runs a shadow copy without the program's packages.
                startInfo.FileName = new Uri(typeof(VS).Assembly.CodeBase).LocalPath;
                startInfo.Arguments = "WORKER_ARGUMENT \"" + folder + "\" " + pipeName;
                Process worker = Process.Start(startInfo);
                IAsyncResult connected = pipe.BeginWaitForConnection(null, null);
                Assert.True(connected.AsyncWaitHandle.WaitOne(30000), "the worker did not connect");
                pipe.EndWaitForConnection(connected);
                StreamReader reader = new StreamReader(pipe);
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    lines.Add(line);
                    if (onLine != null)
                        onLine(line, worker);
                }
                Assert.True(worker.WaitForExit(30000));
            }
            return lines;
        }

        // A source with a filter, a parser and processes before any, per and after all e-mails.
        // The processes before any e-mail run first (at the set priority), then the source's step,
        // which stops at the local store: its connection string and SQL are hidden strings
        // (EmailSourceBase.GetDbConnection gives null, GetOrCreateDb throws). The worker's own
        // error line ends the report, and the same lines go to the log file.
        [Fact]
        public void WorkerRunsTheStepsInOrderAndReportsOnThePipe()
        {
            Directory.CreateDirectory(Path.Combine(dir, "in"));
            File.WriteAllText(Path.Combine(dir, "in", "1.eml"), "From: alice@example.com\r\nSubject: order\r\n\r\nOrder: 4711\r\n");
            string before = Path.Combine(dir, "before.txt"), each = Path.Combine(dir, "each.txt"), after = Path.Combine(dir, "after.txt");
            EmailSourceFileSystemFolder source = new EmailSourceFileSystemFolder { id = 1, email_address = "box", folder_path = Path.Combine(dir, "in") };
            source.email_filters.Add(new EmailFilter { id = 2, name = "f", filters_email_from_the_email_source_id = 1, from = "alice", apply_from = true });
            Parser parser = new Parser { id = 3, name = "p", applied_to_emails_from_emailsource_or_filter_id = 2 };
            parser.fields.Add(new FieldRegExp { field_name = "order", get_field_from = StandardFieldKeys.Cleaned_Body, expression = @"Order: (?<order>\d+)" });
            VS.email_sources.Add(source);
            VS.email_parsers.Add(parser);
            VS.automated_processes.Add(Txt(4, AutomatedProcessBase.RunCondition.WhenFieldsAndEmailsAreAvailableFromEmailParser, 3, each, "order [[order]]"));
            VS.automated_processes.Add(Txt(5, AutomatedProcessBase.RunCondition.BeforeAnyEmailIsProcessed, 0, before, "before"));
            VS.automated_processes.Add(new AutomatedProcessRunExternalProgram { id = 6, name = "wait", run_condition = AutomatedProcessBase.RunCondition.BeforeAnyEmailIsProcessed, program_path = "/bin/sleep", parameters = "1" });
            VS.automated_processes.Add(Txt(7, AutomatedProcessBase.RunCondition.AfterAllEmailsAreProcessed, 0, after, "after"));
            VS.J = true;
            VS.E = Path.Combine(dir, "log.txt");
            VS.V = true;
            VS.C = 0;
            string folder = Path.Combine(dir, "config");
            VS.SaveConfig(folder);

            ProcessPriorityClass priority = ProcessPriorityClass.Normal;
            List<string> lines = RunWorker(folder, (line, worker) =>
            {
                if (line.Contains("/bin/sleep"))
                    priority = worker.PriorityClass;
            });

            Assert.Equal(ProcessPriorityClass.Idle, priority);
            Assert.Equal("before", File.ReadAllText(before).Trim('\uFEFF', '\r', '\n'));
            int start = lines.IndexOf(VG.W(81341));
            int beforeStep = lines.FindIndex(l => l.Contains(before));
            int sourceStep = lines.IndexOf("<i1");
            Assert.True(0 <= start && start < beforeStep && beforeStep < sourceStep, string.Join("\n", lines));
            Assert.Contains(VG.W(91777) + "box", lines.Skip(sourceStep));
            Assert.StartsWith("--- FAILURE !!!! ", lines.Last(l => l.Length > 0));
            Assert.False(File.Exists(each));
            Assert.False(File.Exists(after));
            string log = File.ReadAllText(VS.E);
            Assert.Contains(VG.W(81341), log);
            Assert.Contains("--- FAILURE !!!! ", log);
        }

        // A run without sources reaches its end: the log file is cut to its size limit (1 MB) and
        // the run's last lines follow. A configuration folder that does not exist loads as an
        // empty configuration (VS.LoadConfig: a missing file is no error), so the run only starts
        // and ends.
        [Fact]
        public void WorkerKeepsItsLogFileUnderTheLimitAndRunsAMissingFolderEmpty()
        {
            VS.J = true;
            VS.E = Path.Combine(dir, "log.txt");
            VS.T = 1;
            File.WriteAllText(VS.E, string.Concat(Enumerable.Repeat(new string('x', 99) + "\n", 12000)));
            string folder = Path.Combine(dir, "config");
            VS.SaveConfig(folder);

            List<string> lines = RunWorker(folder);

            Assert.Contains(VG.W(81490), lines);
            Assert.Equal("<i-1", lines.Last());
            Assert.True(new FileInfo(VS.E).Length < 1024 * 1024);
            Assert.Contains(VG.W(81490), File.ReadAllText(VS.E));

            lines = RunWorker(Path.Combine(dir, "missing"));

            Assert.Equal(new[] { VG.W(81341), VG.W(81490), "<i-1" }, lines.Where(l => l.Trim('_').Length > 0));
        }
    }
}
