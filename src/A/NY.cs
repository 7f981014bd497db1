/*
 * Modal dialog that lists the subfolders of an Outlook email source and lets the user pick one.
 * Once the application first goes idle, a background worker reads subfolder names and counts,
 * adding tree nodes and status text through Invoke. When the worker finishes, the status box is
 * swapped for the tree and the first node is selected. If reading failed, the error instead stays
 * in the status box. Select stores the chosen node's key in SelectedNodeFullName and closes the
 * form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;

using EmailParser.Logic;
using EmailParser.Logic.EmailSources;

using Application = System.Windows.Forms.Application;

namespace A {
    public class NY : Form {
        private TextBox textBox1;
        /// <summary>
        /// Supplies the name/count pairs from GetSubFolders; it is read only inside DoWork, on the
        /// worker thread.
        /// </summary>
        private EmailSourceOutlookFolder folder;
        private BackgroundWorker backgroundWorker1;
        /// <summary>
        /// Set by the worker when reading throws; it tells the completion handler to keep the tree
        /// hidden and leave the error text showing.
        /// </summary>
        private bool hideTreeView;
        private System.ComponentModel.IContainer components;
        private Button btnOK;
        private Button btnCancel;
        private TreeView treeView1;
        private ImageList imageList1;

        private delegate void UpdateTextDelegate(string text);

        public NY(EmailSourceOutlookFolder f) {
            InitializeComponent();

            this.folder = f;

            this.backgroundWorker1 = new BackgroundWorker();
            // this backgroundWorker is used to get subfolders list 

            this.backgroundWorker1.DoWork += this.backgroundWorker1_DoWork;

            this.backgroundWorker1.WorkerReportsProgress = true;

            this.backgroundWorker1.RunWorkerCompleted += this.backgroundWorker1_RunWorkerCompleted;

            // Starting the worker from Idle instead of here defers loading until the message loop
            // next goes idle, after the constructor has returned.
            Application.Idle += this.Application_Idle;
        }

        private void Application_Idle(object sender, EventArgs e) {
            Application.Idle -= this.Application_Idle; // run once
            
            this.backgroundWorker1.RunWorkerAsync(); // launch update views portion
        }

        /// <summary>
        /// Stays null, its default, unless Select is pressed while a node is selected. The OK
        /// button sets no DialogResult.
        /// </summary>
        public string SelectedNodeFullName;

        #region backgroundWorker

        // This event handler is where the actual,
        // potentially time-consuming work is done.
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e) {
            // DoWork runs on a worker thread, so the tree view, like the status text, is changed
            // through Invoke.
            this.treeView1.Invoke((MethodInvoker)delegate { this.treeView1.ImageList = this.imageList1; });

            try {
                this.RefreshStatus("Loading folders.  One moment please...");

                foreach (var nameAndCount in this.folder.GetSubFolders()) {
                    // The node key is the bare folder name and the text adds the count, e.g.
                    // "Inbox  (12)". Images 0 and 1 (imgFolder.ico, imgInbox.ico) are used for the
                    // unselected and selected states.
                    this.treeView1.Invoke((MethodInvoker)delegate { this.treeView1.Nodes.Add(nameAndCount.First, String.Format(@"{0}  ({1:d})", nameAndCount.First, nameAndCount.Second), 0, 1); });
                }

                this.RefreshStatus("Reading folders is complete.");
            } catch (Exception exception) {
                this.hideTreeView = true;
                this.RefreshStatus("Error while reading folders: " + Tools.GetFullMessage(exception));
            }
        }

        /// <summary>
        /// Callable from any thread: off the UI thread it re-invokes itself on the text box's
        /// thread. The text is replaced rather than appended.
        /// </summary>
        public void RefreshStatus(string text) {
            if (this.textBox1.InvokeRequired) {
                UpdateTextDelegate d = this.RefreshStatus;
                this.textBox1.Invoke(d, new object[] { text });
            } else {
                this.textBox1.Text = text + Environment.NewLine;
            }
        }

        // This event handler deals with the results of the
        // background operation.
        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
            if (this.hideTreeView) {
                return;
            }

            this.textBox1.Visible = false;

            this.treeView1.Visible = true;

            // A node is selected only when at least one was added; an empty subfolder list shows
            // an empty tree.
            if (this.treeView1.GetNodeCount(true) > 0) {
                this.treeView1.HideSelection = false;
                this.treeView1.Focus();
                this.treeView1.SelectedNode = this.treeView1.Nodes[0];
            }
        }
        #endregion

        private void btnOK_Click(object sender, EventArgs e) {
            if (this.treeView1.SelectedNode != null) {
                // The node's key is the bare folder name, the name the source matches folders by
                // (its text adds the "  (count)" suffix).
                this.SelectedNodeFullName = this.treeView1.SelectedNode.Name;
            }

            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e) {
            this.Close();
        }

        /// <summary>
        /// components owns imageList1, which was constructed with it, so disposing components also
        /// frees the image list.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof (NY));
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(312, 286);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "&Select";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += this.btnOK_Click;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(218, 286);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "C&ancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += this.btnCancel_Click;
            // 
            // treeView1
            // 
            this.treeView1.Location = new System.Drawing.Point(12, 12);
            this.treeView1.Name = "treeView1";
            this.treeView1.Size = new System.Drawing.Size(375, 268);
            this.treeView1.TabIndex = 2;
            this.treeView1.Visible = false;
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(12, 12);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new System.Drawing.Size(375, 268);
            this.textBox1.TabIndex = 5;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer) (resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "imgFolder.ico");
            this.imageList1.Images.SetKeyName(1, "imgInbox.ico");
            // 
            // SelectOutlookFolderForm
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(12F, 25F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(399, 321);
            this.ControlBox = false;
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.treeView1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "SelectOutlookFolderForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Select Outlook Folder";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
