/*
 * Shows the IMAP folders of an email source and lets the user pick one as its inbox folder. On the
 * first idle event the form creates an anonymous pipe and starts two threads: a loader that points
 * PipeLog.Writer at the pipe's write end and fetches the folder list from ess, and a reader that
 * hands each line from the pipe to tvecTest.TestThreadSafeLog while the loader is alive. When the
 * fetch ends, the loader closes the pipe and queues CleanClientSideTest on the UI thread, which
 * fills the tree, preselects a folder matching currentFolder and swaps tvecTest for the tree. OK
 * or a double-click writes the chosen path into ess and closes the form, and the exited flag lets
 * late work skip a closed form.
 */
using EmailParser.Logic.EmailSources;
using EmailParser.Properties;
using Ionic.Zip;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlServerCe;
using System.Drawing;
using System.IO;
using System.IO.Pipes;
using System.Threading;
using System.Windows.Forms;

namespace EmailParser.UI
{
    public class ImapFolderExplorer : Form
    {
        private string currentFolder;
        /// <summary>
        /// The write end is used by the loader thread through PipeLog, and the read end is wrapped
        /// by the reader in PipeThreadProc.
        /// </summary>
        private AnonymousPipeServerStream pipeServer;
        private AnonymousPipeClientStream pipeClient;
        private Thread LoaderThread;
        private Thread PipeThread;
        /// <summary>
        /// Filled on the loader thread before BeginInvoke and read on the UI thread afterwards; it
        /// is an empty list after a failed fetch.
        /// </summary>
        private List<string> btLoaderFolders;
        private EmailSourceIMAP ess;
        private bool exited;
        /// <summary>
        /// When set, CleanClientSideTest leaves the tree hidden and tvecTest showing.
        /// </summary>
        private bool accessTestFailed;
        private IContainer components = null;
        private Button btOk;
        private TreeView tvMailboxStructure;
        private ImapFolderExplorerTreeView tvecTest;

        public ImapFolderExplorer(EmailSourceIMAP ess, string defaultFolder)
        {
            InitializeComponent();
            this.ess = ess;

            currentFolder = defaultFolder;

            // The start waits for the message loop's first idle moment, after construction has
            // finished.
            Application.Idle += new EventHandler(this.Application_Idle);
        }

        private void Application_Idle(object sender, EventArgs e)
        {
            // Idle fires again and again, so the handler detaches itself first and runs only once.
            Application.Idle -= new EventHandler(this.Application_Idle);
            LoaderThread = new Thread(new ThreadStart(this.BuildSingleThreadTest));
            PipeThread = new Thread(new ThreadStart(this.PipeThreadProc));
            // Both pipe ends live in this process; the client opens the server's handle string, so
            // the server has to exist first.
            pipeServer = new AnonymousPipeServerStream(PipeDirection.Out);
            pipeClient = new AnonymousPipeClientStream(PipeDirection.In, pipeServer.GetClientHandleAsString());
            tvecTest.Start();
            // The loader starts before the reader, because PipeThreadProc loops only while
            // LoaderThread.IsAlive and would end at once against a thread that has not started.
            LoaderThread.Start();
            PipeThread.Start();
        }

        private void PipeThreadProc()
        {
            StreamReader streamReader = new StreamReader(pipeClient);
            // ReadLine blocks until a whole line arrives or the write end closes; the loader's
            // state is checked only between lines.
            while (LoaderThread.IsAlive)
                tvecTest.TestThreadSafeLog(streamReader.ReadLine());
        }

        private void btOk_Click(object sender, EventArgs e)
        {
            // Disabled first so a click and a double-click can't both run the save.
            btOk.Enabled = false;
            if (tvMailboxStructure.SelectedNode != null)
            {
                // Nodes are added at top level, so FullPath is the entry's own text; with no
                // selection, ess is left as it was.
                ess.inbox_imap_folder = tvMailboxStructure.SelectedNode.FullPath;
                ess.use_default_imap_folder = false;
            }
            Close();
        }

        private void BuildSingleThreadTest()
        {
            try
            {
                PipeLog.Writer = new StreamWriter(pipeServer);
                btLoaderFolders = ess.GetServerMailboxStructure();
            }
            catch
            {
                // Any exception ends the fetch; the empty list keeps CleanClientSideTest from
                // reading a null.
                accessTestFailed = true;
                btLoaderFolders = new List<string>();
            }
            // The log goes back to no writer before the pipe closes, so later log lines do not
            // write to a closed pipe. Under Mono WaitForPipeDrain is not supported; lines already
            // written stay readable after the close, up to the end of the pipe.
            PipeLog.Writer = null;
            pipeServer.Close();
            if (exited || IsDisposed)
                return;
            try
            {
                // Controls belong to the UI thread, so the update is queued there instead of
                // running on this thread.
                BeginInvoke(new MethodInvoker(this.CleanClientSideTest));
            }
            catch (InvalidOperationException)
            {
                // The form was closed while the folder list was loading.
            }
        }

        private void CleanClientSideTest()
        {
            // Re-enabled before the early returns, so the button works again even after a failed
            // fetch.
            btOk.Enabled = true;
            if (exited)
                return;
            if (accessTestFailed)
                return;

            foreach (string btStructureEntry in btLoaderFolders)
            {
                TreeNode node = tvMailboxStructure.Nodes.Add(btStructureEntry);
                // A prefix match; an exact match stays selected once found, otherwise the last
                // prefix match becomes selected. An empty currentFolder matches every entry, and a
                // null one throws.
                if (btStructureEntry.StartsWith(currentFolder)
                    && (tvMailboxStructure.SelectedNode == null || tvMailboxStructure.SelectedNode.Text != currentFolder))
                {
                    // Example: with currentFolder "INBOX" and entries "INBOX.Sent" then "INBOX",
                    // "INBOX.Sent" is selected first, then "INBOX" replaces it and later entries
                    // leave it selected.
                    tvMailboxStructure.SelectedNode = node;
                }
            }

            tvecTest.Hide();
            tvMailboxStructure.Show();
            // Counts all nodes, one per entry here; an empty list leaves the button reading "No
            // folders found".
            if (tvMailboxStructure.GetNodeCount(true) > 0)
            {
                // Keeps the preselected node highlighted even when focus moves to the button.
                tvMailboxStructure.HideSelection = false;
                tvMailboxStructure.Focus();
                btOk.Text = "OK";
                return;
            }
            btOk.Text = "No folders found";
        }

        private void tvMailboxStructure_DoubleClick(object sender, EventArgs e)
        {
            btOk_Click(sender, e);
        }

        private void ImapFolderExplorer_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Read by the loader thread and by CleanClientSideTest so they skip their work on a
            // closed form.
            exited = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ImapFolderExplorer));
            this.btOk = new Button();
            this.tvMailboxStructure = new TreeView();
            this.tvecTest = new ImapFolderExplorerTreeView();
            this.SuspendLayout();
            // 
            // btOk
            // 
            this.btOk.Location = new Point(112, 368);
            this.btOk.Name = "btOk";
            this.btOk.Size = new Size(125, 24);
            this.btOk.TabIndex = 0;
            this.btOk.Text = "OK";
            this.btOk.UseVisualStyleBackColor = true;
            this.btOk.Click += new EventHandler(this.btOk_Click);
            // 
            // tvMailboxStructure
            // 
            this.tvMailboxStructure.Location = new Point(1, 2);
            this.tvMailboxStructure.Name = "tvMailboxStructure";
            this.tvMailboxStructure.Size = new Size(352, 357);
            this.tvMailboxStructure.TabIndex = 1;
            this.tvMailboxStructure.Visible = false;
            this.tvMailboxStructure.DoubleClick += new EventHandler(this.tvMailboxStructure_DoubleClick);
            // 
            // tvecTest
            // 
            this.tvecTest.Dock = DockStyle.Fill;
            this.tvecTest.Location = new Point(0, 0);
            this.tvecTest.Name = "tvecTest";
            this.tvecTest.Size = new Size(353, 401);
            this.tvecTest.TabIndex = 4;
            // 
            // ImapFolderExplorer
            // 
            this.AutoScaleDimensions = new SizeF(12F, 25F);
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.ClientSize = new Size(353, 401);
            this.Controls.Add(this.tvMailboxStructure);
            this.Controls.Add(this.btOk);
            this.Controls.Add(this.tvecTest);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ImapFolderExplorer";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.Text = "IMAP folders";
            this.FormClosed += new FormClosedEventHandler(this.ImapFolderExplorer_FormClosed);
            this.ResumeLayout(false);
        }
    }
}
