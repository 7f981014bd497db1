using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using A;
using EmailParser.Helpers;
using EmailParser.Logic.EmailSources;
using EvneFen;
using Xunit;

namespace EmailParser.Tests
{
    // The main window, started once for these tests behind the licence checks of a first start
    // (the licence kept in a temp XDG_CONFIG_HOME), in the folder where the window keeps its
    // settings (Application.CommonAppDataPath, which for the test runner is the runner's own).
    public sealed class StartedWindow : IDisposable
    {
        public readonly string ConfigHome = Path.Combine(Path.GetTempPath(), "win" + Guid.NewGuid().ToString("N"));
        readonly string savedConfigHome = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
        public readonly string SettingsFolder = Application.CommonAppDataPath;
        public readonly string SettingsFile = Application.CommonAppDataPath + VG.W(15225);
        public NW Window;
        public Form Welcome;

        public StartedWindow()
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", ConfigHome);
            File.Delete(SettingsFile);
            Thread ui = new Thread(() =>
            {
                OpenedForms.TakeWorkerCompletions();
                Window = new NW();
                Application.Run(Window);
            });
            ui.SetApartmentState(ApartmentState.STA);
            ui.IsBackground = true;
            ui.Start();
            WaitFor(() => Window != null && Window.IsHandleCreated);
            // The licence state is announced once a process (the licence tests may have taken it
            // already): it is announced again for this window, on its thread.
            Window.BeginInvoke(new Action(() => typeof(EmailParser.Logic.LicenseApplyVouchers).GetMethod("Apply", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { null, EventArgs.Empty })));
            // No licence yet: the welcome comes first; it is closed as a user closes it.
            Welcome = Dialog<Form>(f => f.Close(), f => f != Window);
            WaitFor(() => Tray<NW_OutsideTray>().m_ui_is_setup);
        }

        public void Dispose()
        {
            UI(() => { OpenedForms.DisposeAll(Window); return null; });
            Window.BeginInvoke(new Action(Window.Close)).AsyncWaitHandle.WaitOne(30000);
            // The window took the program's log for itself: the next tests log without it.
            Logger.MessageCallback = null;
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", savedConfigHome);
            Directory.Delete(ConfigHome, true);
            File.Delete(SettingsFile);
        }

        public static void WaitFor(Func<bool> condition)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition())
            {
                Assert.True(watch.Elapsed.TotalSeconds < 30, "timed out");
                Thread.Sleep(100);
            }
        }

        // Runs f on the window's thread; a window that does not answer fails the test.
        public object UI(Func<object> f)
        {
            IAsyncResult result = Window.BeginInvoke(f);
            Assert.True(result.AsyncWaitHandle.WaitOne(30000), "the window does not answer");
            return Window.EndInvoke(result);
        }

        // Waits for a form of type T (over the window) and acts on it on the window's thread.
        public T Dialog<T>(Action<T> act, Func<T, bool> match = null) where T : Form
        {
            T found = null;
            WaitFor(() => (found = (T)UI(() => Application.OpenForms.OfType<T>().FirstOrDefault(f => match == null || match(f)))) != null);
            UI(() => { act(OpenedForms.Track(found)); return null; });
            return found;
        }

        public static object Get(object o, string name) => o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);

        public T Tray<T>() => (T)Get(Window, typeof(T) == typeof(NW_OutsideTray) ? "m_outsidetray" : "m_insidetray");

        public string Log => (string)UI(() => ((TextBox)Get(Tray<NW_InsideTray>(), "m_plain")).Text);

        public string[] Sources => (string[])UI(() => ((ListBox)Get(Tray<NW_OutsideTray>(), "m_sources")).Items.Cast<string>().ToArray());

        // Calls a handler of the window on its thread without waiting (it may open a dialog).
        public void Click(string handler) => Window.BeginInvoke(new Action(() => typeof(NW).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(Window, new object[] { null, EventArgs.Empty })));
    }

    [Collection("Licence storage")]
    public class MainWindowTests : IClassFixture<StartedWindow>
    {
        readonly StartedWindow w;

        public MainWindowTests(StartedWindow window)
        {
            w = window;
        }

        // The first start wrote the sample settings and the sample e-mail, loaded them and lists
        // the sample source; the run buttons are enabled once loaded.
        [Fact]
        public void FirstStartWritesAndLoadsTheSampleSettings()
        {
            Assert.NotNull(w.Welcome);
            Assert.True(File.Exists(w.SettingsFile));
            string samples = Path.Combine(w.SettingsFolder, "Samples");
            Assert.Contains("Order: 1001", File.ReadAllText(Path.Combine(samples, "sample.eml")));
            EmailSourceFileSystemFolder source = Assert.IsType<EmailSourceFileSystemFolder>(Assert.Single(VS.U));
            Assert.Equal(samples, source.folder_path.Replace('\\', '/'));
            Assert.Equal(new[] { "Sample emails" }, w.Sources);
            Assert.Equal(w.SettingsFolder, VS.settings_path());
        }

        // A worker started as the window starts it (its settings folder, its pipe) reports to the
        // window: its lines reach the log, the progress shows while it runs, and the window is
        // ready again when it ends. The sample run stops at the source's local store (hidden SQL).
        // With "close when finished" the window then counts down to close; Stop cancels that.
        [Fact]
        public void RunReportsToTheWindowAndCloseWhenFinishedCanBeStopped()
        {
            VS.S = true;
            try
            {
                ProcessStartInfo startInfo = new ProcessStartInfo(new Uri(typeof(VS).Assembly.CodeBase).LocalPath, "WORKER_ARGUMENT \"" + VS.settings_path() + "\" PipeToEmailParserUI");
                Process.Start(startInfo).WaitForExit(30000);
                StartedWindow.WaitFor(() => w.Log.Contains("--- FAILURE !!!! "));
                StartedWindow.WaitFor(() => (bool)w.UI(() => ((ToolStripButton)StartedWindow.Get(w.Window, "m_toolstrip_button_stop")).Visible));

                Assert.Contains(VG.W(81341), w.Log);
                Assert.Contains(VG.W(91777) + "Sample emails", w.Log);
                Assert.False((bool)w.UI(() => ((ProgressBar)StartedWindow.Get(w.Tray<NW_OutsideTray>(), "m_progress")).Visible));
                Assert.True(((System.Timers.Timer)StartedWindow.Get(w.Window, "m_finished_timer")).Enabled);
                w.Click("log_info_clicked");
                StartedWindow.WaitFor(() => (bool)w.UI(() => ((ToolStripButton)StartedWindow.Get(w.Window, "m_toolstrip_button_run_manually")).Visible));
                Assert.False(((System.Timers.Timer)StartedWindow.Get(w.Window, "m_finished_timer")).Enabled);
            }
            finally
            {
                VS.S = false;
            }
        }

        // The settings dialog from the toolbar: its options are saved with the configuration and
        // read back by the next dialog; the schedule (here 2 hours) re-arms the window's timer.
        [Fact]
        public void SettingsDialogSavesEveryOptionAndReadsItBack()
        {
            string log = Path.Combine(w.ConfigHome, "run.log");
            w.Click("when_toolstrip_edit_settings_is_clicked");
            w.Dialog<SettingsForm>(by =>
            {
                Set(by, "_radioCheckRunSchedule", true);
                ((ComboBox)StartedWindow.Get(by, "_comboRunScheduleUpMins")).SelectedIndex = 1;
                ((NumericUpDown)StartedWindow.Get(by, "_radioNUpMinsRunSchedule")).Value = 2;
                Set(by, "_checkRunProcessAfterLoad", true);
                Set(by, "_checkSaveToText", true);
                ((TextBox)StartedWindow.Get(by, "_filesEditTextFile")).Text = log;
                ((NumericUpDown)StartedWindow.Get(by, "_filesNumTextFileColumnNames")).Value = 7;
                Set(by, "_trayCheckShowIcon", true);
                ((TrackBar)StartedWindow.Get(by, "_trackBarVisibilityStates")).Value = 1;
                Set(by, "_checkRunParserOnStart", true);
                Set(by, "_checkStartMinimizedInSystemTray", true);
                ((Button)StartedWindow.Get(by, "_buttonOk")).PerformClick();
            });
            StartedWindow.WaitFor(() => (bool)w.UI(() => Application.OpenForms.OfType<SettingsForm>().Count() == 0));
            try
            {
                // Read on the window's thread, once its handler has gone on from the closed dialog.
                Assert.Equal(120 * 60000, (double)w.UI(() => ((System.Timers.Timer)StartedWindow.Get(w.Window, "m_timer")).Interval));
                VS.B = false;
                VS.D = 5;
                VS.J = VS.S = VS.V = false;
                VS.E = "";
                VS.L(w.SettingsFolder, true, null);
                Assert.True(VS.B && VS.S && VS.J && VS.V);
                Assert.Equal(new object[] { 120, log, 7, 1 }, new object[] { VS.D, VS.E, VS.T, VS.C });

                w.UI(() =>
                {
                    using (SettingsForm by = new SettingsForm(w.Window, false))
                    {
                        Assert.Equal(1, ((ComboBox)StartedWindow.Get(by, "_comboRunScheduleUpMins")).SelectedIndex);
                        Assert.Equal(2, ((NumericUpDown)StartedWindow.Get(by, "_radioNUpMinsRunSchedule")).Value);
                        Assert.Equal(log, ((TextBox)StartedWindow.Get(by, "_filesEditTextFile")).Text);
                        Assert.Equal(1, ((TrackBar)StartedWindow.Get(by, "_trackBarVisibilityStates")).Value);
                        Assert.True(((CheckBox)StartedWindow.Get(by, "_checkRunParserOnStart")).Checked);
                        Assert.True(((CheckBox)StartedWindow.Get(by, "_checkStartMinimizedInSystemTray")).Checked);
                    }
                    return null;
                });
            }
            finally
            {
                VS.B = VS.S = VS.J = VS.V = false;
                VS.D = 5;
                VS.E = "";
                VS.T = 4;
                VS.C = 2;
                EmailParser.Properties.Settings.Default.RunOnStart = false;
                EmailParser.Properties.Settings.Default.StartMinimizedInSystemTray = false;
                w.UI(() => typeof(NW).GetMethod("stop_the_process", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(w.Window, null));
                VS.save_program_settings(w.SettingsFolder, "");
            }
        }

        static void Set(Form form, string name, bool value) => ((CheckBox)StartedWindow.Get(form, name)).Checked = value;

        // The dialog's export runs in its progress dialog (B) and writes the configuration zip; the
        // About tab shows the version and the build time of the program file.
        [Fact]
        public void SettingsDialogExportsTheConfigurationZipAndShowsAbout()
        {
            string zip = Path.Combine(w.ConfigHome, "backup.zip");
            w.UI(() =>
            {
                using (EditSignatureDialog progress = new EditSignatureDialog(zip, false, true, "exported"))
                    progress.ShowDialog(w.Window);
                using (SettingsForm by = new SettingsForm(w.Window, false))
                {
                    Version version = typeof(SettingsForm).Assembly.GetName().Version;
                    Assert.Equal(VG.W(25326) + version.Major + VG.W(110) + version.Minor, ((Label)StartedWindow.Get(by, "_labelAppVersion")).Text);
                    string built = ((Label)StartedWindow.Get(by, "_labelBuildDate")).Text.Substring(VG.W(25355).Length);
                    Assert.True(Math.Abs((DateTime.Parse(built) - File.GetLastWriteTime(new Uri(typeof(SettingsForm).Assembly.CodeBase).LocalPath)).TotalMinutes) < 10);
                }
                return null;
            });
            using (Ionic.Zip.ZipFile archive = Ionic.Zip.ZipFile.Read(zip))
                Assert.Contains("<notes>exported</notes>", new StreamReader(archive.Entries.Single().OpenReader()).ReadToEnd());
        }

        // A second start with a settings file hands it to this window, which asks to merge or
        // replace; a dropped one is merged without asking. (The import itself stops at hidden
        // path strings in VS.ImportConfigFromZip: the zip's entries are unpacked under
        // VG.W(77379) while VS.LoadConfig reads VG.W(15225), so no configuration is found.)
        [Fact]
        public void SettingsFileFromASecondStartOrDroppedIsOpened()
        {
            string file = Path.Combine(w.ConfigHome, "other.accdb");
            VS.ExportConfigToZip(file);
            Process second = Process.Start(new ProcessStartInfo(new Uri(typeof(VS).Assembly.CodeBase).LocalPath, "\"" + file + "\""));
            Assert.True(second.WaitForExit(30000));
            MergeOrReplaceSettings asked = w.Dialog<MergeOrReplaceSettings>(f => ((Button)((Control)f.Controls[0].Controls[1]).Controls[0]).PerformClick());
            StartedWindow.WaitFor(() => w.Log.Contains("Successfully loaded saved program settings from " + file));
            Assert.Equal(MergeOrReplaceSettings.MergeOrReplaceDialogResult.Merge, asked.m_result);
            Assert.Equal(new[] { "Sample emails" }, w.Sources);

            string dropped = Path.Combine(w.ConfigHome, "dropped.accdb");
            File.Copy(file, dropped);
            DataObject data = new DataObject(DataFormats.FileDrop, new[] { dropped });
            w.UI(() => typeof(NW).GetMethod("NW_DragDrop", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(w.Window, new object[] { null, new DragEventArgs(data, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy) }));
            Assert.Contains("Successfully loaded saved program settings from " + dropped, w.Log);
        }

        // A second start without arguments only brings the running window forward and exits.
        [Fact]
        public void SecondStartHandsOverAndExits()
        {
            Process second = Process.Start(new ProcessStartInfo(new Uri(typeof(VS).Assembly.CodeBase).LocalPath));
            Assert.True(second.WaitForExit(30000));
            Assert.Single((Form[])w.UI(() => Application.OpenForms.OfType<NW>().ToArray()));
        }

        // Started minimised to the tray: hidden, out of the taskbar, with the tray icon. The tray
        // menu's View starts a run (the worker, on the window's pipe) and restores the window; its
        // Exit closes the window and its icon, ending the single-instance listener (started again
        // here for the test window).
        [Fact]
        public void StartMinimisedToTheTrayViewRunsAndRestoresExitCloses()
        {
            EmailParser.Properties.Settings.Default.StartMinimizedInSystemTray = true;
            Logger.MessageHandler windowLog = Logger.MessageCallback;
            NW tray = null;
            try
            {
                NotifyIcon icon = (NotifyIcon)w.UI(() =>
                {
                    tray = OpenedForms.Track(new NW());
                    EmailParser.Properties.Settings.Default.StartMinimizedInSystemTray = false;
                    Assert.Equal(FormWindowState.Minimized, tray.WindowState);
                    Assert.False(tray.ShowInTaskbar);
                    return StartedWindow.Get(tray, "m_notifyicon1");
                });
                Assert.True(icon.Visible);
                w.UI(() => { ((ToolStripMenuItem)StartedWindow.Get(tray, "m_toolstrip_view_info")).PerformClick(); return null; });
                StartedWindow.WaitFor(() => StartedWindow.Get(tray, "m_process") != null);
                Assert.Equal("WORKER_ARGUMENT \"" + VS.settings_path() + "\" PipeToEmailParserUI", ((Process)StartedWindow.Get(tray, "m_process")).StartInfo.Arguments);
                Assert.Equal(FormWindowState.Normal, (FormWindowState)w.UI(() => tray.WindowState));
                Assert.True(tray.ShowInTaskbar);
                Assert.False(icon.Visible);

                w.UI(() => { ((ToolStripMenuItem)StartedWindow.Get(tray, "m_toolstrip_exit")).PerformClick(); return null; });
                Assert.True(tray.IsDisposed);
                // The icon goes with the window (under Mono its finalizer would keep the process).
                Assert.Null(icon.Icon);
            }
            finally
            {
                SingleInstance.start(w.Window.open_file_from_other_instance, w.Window.activate_from_other_instance, w.Window);
                // The second window took the program's log for itself.
                Logger.MessageCallback = windowLog;
                EmailParser.Properties.Settings.Default.StartMinimizedInSystemTray = false;
            }
        }

        // With "minimise to tray" set, minimising the window hides it to the tray; the icon's
        // double click brings it back. Only a window manager minimises a window: openbox runs for
        // this test (.ci/run installs it; no other test runs beside this collection).
        [Fact]
        public void MinimiseToTrayHidesTheWindowAndTheIconRestoresIt()
        {
            EmailParser.Properties.Settings.Default.MinimizeToSystemTray = true;
            Process wm = Process.Start(new ProcessStartInfo("openbox") { UseShellExecute = false });
            try
            {
                NotifyIcon icon = (NotifyIcon)StartedWindow.Get(w.Window, "m_notifyicon1");
                // Asked again until openbox has started and minimises it.
                StartedWindow.WaitFor(() => (bool)w.UI(() =>
                {
                    if (w.Window.Visible)
                        w.Window.WindowState = FormWindowState.Minimized;
                    return !w.Window.Visible;
                }));
                Assert.True(icon.Visible);
                w.Click("notifyIcon1_DoubleClick");
                StartedWindow.WaitFor(() => (bool)w.UI(() => w.Window.Visible && w.Window.WindowState == FormWindowState.Normal));
                Assert.False(icon.Visible);
            }
            finally
            {
                wm.Kill();
                wm.WaitForExit();
                EmailParser.Properties.Settings.Default.MinimizeToSystemTray = false;
            }
        }

        // The Register button opens the licence dialog (an unregistered copy sees the button).
        [Fact]
        public void RegisterButtonOpensTheLicenceDialog()
        {
            Assert.True((bool)w.UI(() => ((ToolStripButton)StartedWindow.Get(w.Window, "m_toolstrip_button_register")).Visible));
            w.Click("toolStripButton5_Click");
            w.Dialog<LicenseForm>(f => f.Close());
        }
    }
}
