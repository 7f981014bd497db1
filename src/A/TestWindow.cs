using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using EmailParser.Logic;
using EmailParser.Logic.EmailSources;

namespace A
{
    /// <summary>
    /// The test window. For a source (the source editor's Send Test) it runs the source's connection
    /// test; for a filter and an e-mail (the filter editor's Test) it runs the filter on that e-mail,
    /// after the filters it refers to, as a run does. The log of the test is shown as it is written, then the outcome.
    /// </summary>
    public class TestWindow : Form
    {
        private EmailSourceBase source;
        private EmailFilter filter;
        private XS email;
        private TextBox logTextBox = new TextBox();
        private Button closeButton = new Button();
        private BackgroundWorker worker = new BackgroundWorker();

        public TestWindow(EmailSourceBase source) : this()
        {
            this.source = source;
            this.Text = "Test of " + source.email_address;
        }

        public TestWindow(EmailFilter filter, XS email) : this()
        {
            this.filter = filter;
            this.email = email;
            this.Text = "Test of filter " + filter.name;
        }

        private TestWindow()
        {
            this.logTextBox.Multiline = true;
            this.logTextBox.ReadOnly = true;
            this.logTextBox.ScrollBars = ScrollBars.Both;
            this.logTextBox.Dock = DockStyle.Fill;
            this.closeButton.Text = "Close";
            this.closeButton.Dock = DockStyle.Bottom;
            this.closeButton.Enabled = false;
            this.closeButton.DialogResult = DialogResult.OK;
            this.Controls.Add(this.logTextBox);
            this.Controls.Add(this.closeButton);
            this.ClientSize = new Size(700, 450);
            this.StartPosition = FormStartPosition.CenterParent;
            this.ShowInTaskbar = false;
            this.worker.DoWork += new DoWorkEventHandler(this.worker_DoWork);
            this.worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.worker_RunWorkerCompleted);
            this.Load += new EventHandler(this.KW_Load);
            this.Shown += new EventHandler(this.KW_Shown);
            this.FormClosing += new FormClosingEventHandler(this.KW_FormClosing);
        }

        private void KW_Load(object sender, EventArgs e)
        {
            SY.W(this);
        }

        /// <summary>
        /// The test starts once the window and its log box are shown.
        /// </summary>
        private void KW_Shown(object sender, EventArgs e)
        {
            Logger.MessageCallback += this.AppendLine;
            this.worker.RunWorkerAsync();
        }

        private void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            if (this.source != null)
            {
                this.source.TestConnection();
                e.Result = "Test successful.";
                return;
            }
            foreach (int id in this.filter.ids_of_additional_filters)
            {
                EmailFilter additional = VS.FindById(id) as EmailFilter;
                if (additional != null)
                {
                    additional.Filter(this.email);
                }
            }
            this.filter.Filter(this.email);
            e.Result = this.filter.output_email_that_passed_the_filter != null ? "The e-mail passed the filter." : "The e-mail did not pass the filter.";
        }

        private void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            Logger.MessageCallback -= this.AppendLine;
            this.AppendLine(e.Error != null ? "Test failed: " + e.Error.Format() : (string)e.Result);
            this.closeButton.Enabled = true;
        }

        private void AppendLine(string line)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Logger.MessageHandler(this.AppendLine), line);
                return;
            }
            this.logTextBox.AppendText(line + Environment.NewLine);
        }

        /// <summary>
        /// The window stays open until the test has ended.
        /// </summary>
        private void KW_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.worker.IsBusy)
            {
                e.Cancel = true;
                return;
            }
            SY.U(this);
        }
    }
}
