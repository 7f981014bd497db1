/*
 * A progress dialog that runs Halo8Migration on a BackgroundWorker and shows its archiving
 * progress. The migration gets createZipProgress as its zip save callback. That callback turns
 * each event into a percentage and a status text and reports them to the UI thread, which updates
 * the bar and label. The Cancel button sets a flag that the callback passes back to the archiver,
 * and the completion handler reads the same flag to pick how the dialog ends.
 */
using Ionic.Zip;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EmailParser
{
    public class EditSignatureDialog : Form
    {
        string _pathToUserSignature;
        string _pathToPendingAttachments;
        /// <summary>
        /// Passed unchanged to Halo8Migration, together with the two paths and _fromAccessDB.
        /// </summary>
        bool _overwrite;
        bool _fromAccessDB;
        bool _isDefaultEmailSignature;
        /// <summary>
        /// Acts as the cancel flag. btnCancel_Click sets it, and createZipProgress and the
        /// completion handler read it.
        /// </summary>
        bool _fromTextFile;
        /// <summary>
        /// Holds the last entry-count percentage, so byte-level events report the bar position set
        /// by the most recent entry.
        /// </summary>
        int _progress;

        private IContainer components = null;
        private ProgressBar ptbProgressBar;
        private Button btnCancel;
        private Label lblSelectedMailbox;

        BackgroundWorker bwImportHalo8Configuration = new BackgroundWorker();
        Timer _timer = new Timer();
        string _percentage = "";
        string _startSize = "";

        public EditSignatureDialog(string path, bool overwrite, bool fromAccessDB, string pendingAttachments)
        {
            InitializeComponent();
            _pathToUserSignature = path;
            _overwrite = overwrite;
            _fromAccessDB = fromAccessDB;
            _pathToPendingAttachments = pendingAttachments;
            this.Load += new EventHandler(BackupConfigurationDialog_Load);
        }
        
        /// <summary>
        /// With this constructor, Load is wired to an empty handler, so the worker never starts.
        /// </summary>
        public EditSignatureDialog(bool isDefaultEmailSignature)
        {
            InitializeComponent();
            _isDefaultEmailSignature = isDefaultEmailSignature;
            this.Load += new EventHandler(EditSignatureDialog_Load);
        }
        
        /// <summary>
        /// Handlers are attached on Load, before RunWorkerAsync, so the first progress or
        /// completion event already has a handler.
        /// </summary>
        void BackupConfigurationDialog_Load(object sender, EventArgs e)
        {
            bwImportHalo8Configuration.WorkerReportsProgress = true;
            bwImportHalo8Configuration.DoWork += new DoWorkEventHandler(bwImportConfiguration_DoWork);
            bwImportHalo8Configuration.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bwImportConfiguration_RunWorkerCompleted);
            bwImportHalo8Configuration.ProgressChanged += new ProgressChangedEventHandler(bwImportConfiguration_ProgressChanged);
            bwImportHalo8Configuration.RunWorkerAsync();
        }

        void EditSignatureDialog_Load(object sender, EventArgs e)
        {
        }
        
        private void bwImportConfiguration_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread. The migration runs while this constructor call executes,
            // and when it returns the worker completes.
            new Halo8Migration(_pathToUserSignature, _pathToPendingAttachments, _overwrite, _fromAccessDB, new EventHandler<SaveProgressEventArgs>(createZipProgress));
        }

        private void createZipProgress(object senderw, SaveProgressEventArgs eventw)//event cover percentage handler
        {
            if (eventw.EventType == ZipProgressEventType.Saving_BeforeWriteEntry)
            {
                // Integer percentage of entries written so far, for example 3 of 12 entries gives
                // 25.
                _progress = (eventw.EntriesSaved * 100) / eventw.EntriesTotal;
                _percentage = "Archived " + eventw.EntriesSaved.ToString() + " out of " + eventw.EntriesTotal.ToString() + " ";
            }
            else if (eventw.EventType == ZipProgressEventType.Saving_EntryBytesRead)
            {
                // Only entries larger than 26214400 bytes get a per-entry byte percentage, for
                // example 13107200 of 52428800 bytes reads as 25%.
                if ((eventw.TotalBytesToTransfer > 26214400))
                {
                    _startSize = "Archiving: " + (eventw.BytesTransferred * 100 / eventw.TotalBytesToTransfer).ToString() + "% of ";
                }
                else
                {
                    _startSize = "";
                }
            }

            // Every event reports, even ones that match neither branch, and uses the last stored
            // values.
            bwImportHalo8Configuration.ReportProgress(_progress, _percentage + _startSize);
            // Setting Cancel on the DotNetZip event asks it to stop the save, so a Cancel click
            // takes effect at the next progress event.
            eventw.Cancel = _fromTextFile;
        }

        private void bwImportConfiguration_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {            
            // Runs on the UI thread because the worker was started there, so the controls can be
            // touched directly.
            ptbProgressBar.Value = e.ProgressPercentage;
            
            lblSelectedMailbox.Text = e.UserState as string;
        }

        private void bwImportConfiguration_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // An error is shown and then closes the form; otherwise the flag set by Cancel decides
            // the outcome: cancelled closes at once, otherwise the form shows completion and
            // closes after the timer fires.
            if (e.Error != null)
            {
                lblSelectedMailbox.Text = "Save failed";
                MessageBox.Show(this, e.Error.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Close();
            }
            else if (!_fromTextFile)
            {
                ptbProgressBar.Value = 100;
                lblSelectedMailbox.Text = "Saved Configuration";
                // The finished message stays visible for one second before _timer_Tick closes the
                // form.
                _timer.Interval = 1000;
                _timer.Tick += new EventHandler(_timer_Tick);
                _timer.Start();
            }
            else
            {
                this.Close();
            }
        }
        
        void _timer_Tick(object sender, EventArgs e)
        {
            this.Close();
        }
        
        private void btnCancel_Click(object sender, EventArgs e)
        {
            _fromTextFile = true;
        }
        
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.ptbProgressBar = new ProgressBar();
            this.btnCancel = new Button();
            this.lblSelectedMailbox = new Label();
            this.SuspendLayout();
            // 
            // ptbProgressBar
            // 
            this.ptbProgressBar.Location = new Point(12, 21);
            this.ptbProgressBar.Name = "ptbProgressBar";
            this.ptbProgressBar.Size = new Size(232, 23);
            this.ptbProgressBar.Step = 1;
            this.ptbProgressBar.TabIndex = 0;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new Point(260, 21);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(89, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // lblSelectedMailbox
            // 
            this.lblSelectedMailbox.AutoSize = true;
            this.lblSelectedMailbox.Location = new Point(13, 51);
            this.lblSelectedMailbox.Name = "lblSelectedMailbox";
            this.lblSelectedMailbox.Size = new Size(0, 13);
            this.lblSelectedMailbox.TabIndex = 2;
            // 
            // EditSignatureDialog
            // 
            this.AutoScaleDimensions = new SizeF(12F, 25F);
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.ClientSize = new Size(366, 67);
            this.ControlBox = false;
            this.Controls.Add(this.lblSelectedMailbox);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.ptbProgressBar);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "EditSignatureDialog";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Backup Configuration";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
