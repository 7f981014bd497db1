using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace EmailParser.Tests
{
    // The forms a test opened, or that the program opened for it, disposed when the test ends:
    // Mono finalizes the forms left undisposed from its finalizer thread when it unloads the test
    // domain, and that can crash the runner.
    static class OpenedForms
    {
        static readonly List<Form> opened = new List<Form>();
        static Control invoker;

        // Mono's WinForms posts every BackgroundWorker completion to one control made by the
        // first thread that used it; that thread may be gone, so the calling thread (which shows
        // the forms) takes its place.
        public static void TakeWorkerCompletions()
        {
            invoker?.Dispose();
            invoker = new Control();
            invoker.CreateControl();
            typeof(WindowsFormsSynchronizationContext).GetField("invoke_control", BindingFlags.Static | BindingFlags.NonPublic)?.SetValue(null, invoker);
        }

        public static T Track<T>(T form) where T : Form
        {
            lock (opened)
                opened.Add(form);
            return form;
        }

        // Acts on the next shown form of type T once it is ready (the caller then opens it
        // modally; its own message loop keeps running until then).
        public static void OnDialog<T>(Func<T, bool> ready, Action<T> act) where T : Form
        {
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (form == null || !ready(form)) return;
                timer.Stop();
                act(Track(form));
            };
            timer.Start();
        }

        public static void OnDialog<T>(Action<T> act) where T : Form => OnDialog<T>(f => true, act);

        // The main window's left panel, shown in a window of its own and ready for its menus.
        public static EvneFen.NW_OutsideTray ShowLeftPanel()
        {
            EvneFen.NW_OutsideTray panel = new EvneFen.NW_OutsideTray { m_ui_is_setup = true };
            Form window = new Form();
            window.Controls.Add(panel);
            window.Show();
            return panel;
        }

        public static void DisposeAll(Form keep = null)
        {
            List<Form> forms;
            lock (opened)
            {
                forms = opened.Concat(Application.OpenForms.Cast<Form>()).Distinct().Where(f => f != keep).ToList();
                opened.Clear();
            }
            foreach (Form form in forms)
                if (!form.IsDisposed)
                    form.Dispose();
        }
    }
}
