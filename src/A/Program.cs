/*
 * Starts the program in one of three modes chosen by the number of command-line arguments. With
 * none, or with one argument containing ".accdb", it opens the NW window if it holds the named
 * mutex and IW.other_instance_running reports false. Otherwise it passes control to IW.C or IW.V.
 * With three arguments starting with "WORKER_ARGUMENT", it runs a background worker that connects
 * to the named pipe given in the third argument, gives its writer to US, calls VS.L and OB.U, and
 * ends the message loop when the work completes.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.IO.Pipes;
using System.Threading;
using System.Windows.Forms;

namespace A
{
    static class Program
    {
        /// <summary>
        /// These fields are used only by the worker mode and are set in Worker_DoWork.
        /// </summary>
        static NamedPipeClientStream pipeClient;
        static StreamWriter writer;
        static Mutex mutex;

        // The script editors' default list of referenced zip files: none.
        internal static System.Collections.Generic.List<string> GetDefaultReferencedZipFiles() => new System.Collections.Generic.List<string>();

        [STAThread]
        static void Main(string[] args)
        {
            if (args.Length == 0)
            {
                // The mutex asks for initial ownership; the WaitOne below is what decides whether
                // this process is the first instance.
                mutex = new Mutex(true, "SINGLE_INSTANCE_MUTEX");
                // A zero timeout makes this a non-blocking test, so a second instance returns at
                // once instead of waiting for the first to close.
                // Under Mono a named mutex is not shared between processes; the pipe of the
                // running window answers instead.
                if (mutex.WaitOne(TimeSpan.Zero, true) && !IW.other_instance_running())
                {
                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);
                    Application.Run(new NW());
                    // Runs after the window closes, so the mutex is held for the window's whole
                    // lifetime.
                    mutex.ReleaseMutex();
                    return;
                }
                // Any other process that reaches this point passes control to IW.C and exits
                // without opening a window.
                IW.C();
                return;
            }

            if (args.Length == 1)
            {
                // One argument starts the window only when it names a settings file (".accdb", as
                // the window tests it); any other single argument falls through and the process exits.
                if (args[0].Contains(".accdb"))
                {
                    mutex = new Mutex(true, "SINGLE_INSTANCE_MUTEX");
                    if (mutex.WaitOne(TimeSpan.Zero, true) && !IW.other_instance_running())
                    {
                        Application.EnableVisualStyles();
                        Application.SetCompatibleTextRenderingDefault(false);
                        Application.Run(new NW());
                        mutex.ReleaseMutex();
                        return;
                    }
                    IW.V(args[0]);
                    return;
                }
            }

            if (args.Length == 3)
            {
                // The marker is matched without regard to case; three arguments without it do
                // nothing and the process exits.
                if (string.Equals(args[0], "WORKER_ARGUMENT", StringComparison.OrdinalIgnoreCase))
                {
                    BackgroundWorker worker = new BackgroundWorker();
                    worker.DoWork += new DoWorkEventHandler(Worker_DoWork);
                    worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(Worker_RunWorkerCompleted);
                    worker.RunWorkerAsync(args);
                    // A message loop with no form keeps the process alive until
                    // Worker_RunWorkerCompleted calls Application.Exit.
                    Application.Run();
                }
            }
        }

        static void Worker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                string[] args = e.Argument as string[];
                // "." is the local machine; the third argument names the pipe, and this side only
                // writes.
                pipeClient = new NamedPipeClientStream(".", args[2], PipeDirection.Out);
                // Waits at most 2000 ms; if no server is listening, the exception goes to the
                // catch below and writer stays null.
                pipeClient.Connect(2000);
                writer = new StreamWriter(pipeClient);
                // The writer is assigned before VS.L and OB run, so it is already in place for
                // every call after it.
                US.U = writer;
                US.B = false;
                VS.L(args[1], true, null);
                OB processor = new OB();
                // Priority changes only when VS.V is true: VS.C 0 gives Idle, 1 gives BelowNormal,
                // and any other value gives Normal.
                if (VS.V)
                {
                    switch (VS.C)
                    {
                        case 0:
                            Process.GetCurrentProcess().PriorityClass = ProcessPriorityClass.Idle;
                            break;
                        case 1:
                            Process.GetCurrentProcess().PriorityClass = ProcessPriorityClass.BelowNormal;
                            break;
                        default:
                            Process.GetCurrentProcess().PriorityClass = ProcessPriorityClass.Normal;
                            break;
                    }
                }
                processor.U();
            }
            catch (Exception ex)
            {
                // A wrapping exception is reported by its inner message, and any other exception
                // by its own message.
                if (ex.InnerException == null)
                {
                    US.T(ex.Message, US.MessageType.error, null, null);
                }
                else
                {
                    US.T(ex.InnerException.Message, US.MessageType.error, null, null);
                }
            }

            // This runs after success or failure; closing the writer also closes the pipe stream
            // under it.
            if (writer != null)
            {
                writer.Close();
            }
        }

        static void Worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            Application.Exit();
        }
    }
}
