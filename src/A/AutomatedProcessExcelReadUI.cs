using System;
using System.Windows.Forms;
using EmailParser.Logic.AutomatedProcesses;

namespace A
{
    public class AutomatedProcessExcelReadUI : UserControl
    {
        public AutomatedProcessSettings U;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel layoutPanel;
        private System.Windows.Forms.Panel rowPanel;
        private System.Windows.Forms.GroupBox fileGroupBox;
        private System.Windows.Forms.Label sheetLabel;
        private System.Windows.Forms.LinkLabel rightLinkLabel;
        private System.Windows.Forms.Label fileLabel;
        private System.Windows.Forms.TextBox sheetTextBox;
        private System.Windows.Forms.PictureBox excelPictureBox;
        private System.Windows.Forms.Button browseButton;
        private System.Windows.Forms.TextBox filePathTextBox;
        private System.Windows.Forms.Label imageLabel;
        private System.Windows.Forms.Label rowLabel;
        private System.Windows.Forms.GroupBox linksGroupBox;
        private System.Windows.Forms.LinkLabel bottomLinkLabel;
        private System.Windows.Forms.LinkLabel topLinkLabel;
        private TextBox rowTextBox;

        public AutomatedProcessExcelReadUI()
        {
            InitializeComponent();
        }

        public AutomatedProcessExcelRead I()
        {
            // A fresh model is built on every call, so later edits in the boxes don't reach models
            // already returned. The row number stays raw text here and is neither parsed nor
            // checked.
            return new AutomatedProcessExcelRead() { excel_file_path =  filePathTextBox.Text, excel_sheet_name = sheetTextBox.Text, row_number = this.rowTextBox.Text};
        }

        public void UW(AutomatedProcessExcelRead model)
        {
            this.filePathTextBox.Text = model.excel_file_path;
            this.sheetTextBox.Text = model.excel_sheet_name;
            this.rowTextBox.Text = model.row_number;
        }

        private void BrowseButtonClick(object sender, EventArgs e)
        {
            // A save dialog with OverwritePrompt and CheckFileExists turned off lets the user pick
            // an existing file or type a new name, with no confirmation. The finally block
            // disposes the dialog even if ShowDialog throws.
            SaveFileDialog sfd = new SaveFileDialog();
            try
            {
                sfd.Filter = VG.W(63952);
                sfd.FilterIndex = 1;
                sfd.RestoreDirectory = true;
                sfd.OverwritePrompt = false;
                sfd.CheckFileExists = false;
                sfd.FileName = VG.W(64047);

                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    filePathTextBox.Text = sfd.FileName;
                    // The default sheet name is written only when the box is empty, so a name the
                    // user typed survives a second browse.
                    if ((sheetTextBox.Text.Length) == 0)
                    {
                        sheetTextBox.Text = VG.W(64078);
                    }
                }
            }
            finally
            {
                if (sfd != null)
                    ((IDisposable)sfd).Dispose();
            }
        }
        /// <summary>
        /// Designer components are released only on an explicit Dispose (disposing true), never
        /// from the finalizer path.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The layout is a one-column table with three rows: the file group gets a fixed 85 pixels,
        /// the row panel takes the rest, and the links group gets a fixed 65 pixels.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.linksGroupBox = new System.Windows.Forms.GroupBox();
            this.bottomLinkLabel = new System.Windows.Forms.LinkLabel();
            this.rightLinkLabel = new System.Windows.Forms.LinkLabel();
            this.topLinkLabel = new System.Windows.Forms.LinkLabel();
            this.rowPanel = new System.Windows.Forms.Panel();
            this.imageLabel = new System.Windows.Forms.Label();
            this.rowLabel = new System.Windows.Forms.Label();
            this.fileGroupBox = new System.Windows.Forms.GroupBox();
            this.sheetLabel = new System.Windows.Forms.Label();
            this.fileLabel = new System.Windows.Forms.Label();
            this.sheetTextBox = new System.Windows.Forms.TextBox();
            this.excelPictureBox = new System.Windows.Forms.PictureBox();
            this.browseButton = new System.Windows.Forms.Button();
            this.filePathTextBox = new System.Windows.Forms.TextBox();
            this.rowTextBox = new System.Windows.Forms.TextBox();
            this.layoutPanel.SuspendLayout();
            this.linksGroupBox.SuspendLayout();
            this.rowPanel.SuspendLayout();
            this.fileGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.excelPictureBox)).BeginInit();
            this.SuspendLayout();
            // layoutPanel
            this.layoutPanel.ColumnCount = 1;
            this.layoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.layoutPanel.Controls.Add(this.linksGroupBox, 0, 2);
            this.layoutPanel.Controls.Add(this.rowPanel, 0, 1);
            this.layoutPanel.Controls.Add(this.fileGroupBox, 0, 0);
            this.layoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutPanel.Location = new System.Drawing.Point(0, 0);
            this.layoutPanel.Name = VG.W(579);
            this.layoutPanel.RowCount = 3;
            this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 85F));
            this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.layoutPanel.Size = new System.Drawing.Size(805, 452);
            this.layoutPanel.TabIndex = 72;
            // linksGroupBox
            this.linksGroupBox.Controls.Add(this.bottomLinkLabel);
            this.linksGroupBox.Controls.Add(this.rightLinkLabel);
            this.linksGroupBox.Controls.Add(this.topLinkLabel);
            this.linksGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.linksGroupBox.Location = new System.Drawing.Point(3, 390);
            this.linksGroupBox.Name = VG.W(74004);
            this.linksGroupBox.Size = new System.Drawing.Size(799, 59);
            this.linksGroupBox.TabIndex = 75;
            this.linksGroupBox.TabStop = false;
            this.linksGroupBox.Text = VG.W(74055);
            // bottomLinkLabel
            this.bottomLinkLabel.AutoSize = true;
            this.bottomLinkLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.bottomLinkLabel.Location = new System.Drawing.Point(3, 35);
            this.bottomLinkLabel.Name = VG.W(26582);
            this.bottomLinkLabel.Padding = new System.Windows.Forms.Padding(3);
            this.bottomLinkLabel.Size = new System.Drawing.Size(417, 19);
            this.bottomLinkLabel.TabIndex = 66;
            this.bottomLinkLabel.TabStop = true;
            this.bottomLinkLabel.Text = VG.W(73846);
            // rightLinkLabel
            this.rightLinkLabel.AutoSize = true;
            this.rightLinkLabel.Location = new System.Drawing.Point(490, 16);
            this.rightLinkLabel.Name = VG.W(73653);
            this.rightLinkLabel.Size = new System.Drawing.Size(153, 13);
            this.rightLinkLabel.TabIndex = 65;
            this.rightLinkLabel.TabStop = true;
            this.rightLinkLabel.Text = VG.W(41836);
            // topLinkLabel
            this.topLinkLabel.AutoSize = true;
            this.topLinkLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.topLinkLabel.Location = new System.Drawing.Point(3, 16);
            this.topLinkLabel.Name = VG.W(64576);
            this.topLinkLabel.Padding = new System.Windows.Forms.Padding(3);
            this.topLinkLabel.Size = new System.Drawing.Size(296, 19);
            this.topLinkLabel.TabIndex = 65;
            this.topLinkLabel.TabStop = true;
            this.topLinkLabel.Text = VG.W(73710);
            // rowPanel
            this.rowPanel.Controls.Add(this.imageLabel);
            this.rowPanel.Controls.Add(this.rowTextBox);
            this.rowPanel.Controls.Add(this.rowLabel);
            this.rowPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rowPanel.Location = new System.Drawing.Point(3, 88);
            this.rowPanel.Name = VG.W(6451);
            this.rowPanel.Size = new System.Drawing.Size(799, 296);
            this.rowPanel.TabIndex = 73;
            // imageLabel
            this.imageLabel.Image = EmailParser.Properties.Resources.background;
            this.imageLabel.Location = new System.Drawing.Point(171, 107);
            this.imageLabel.Name = VG.W(3725);
            this.imageLabel.Size = new System.Drawing.Size(325, 104);
            this.imageLabel.TabIndex = 2;
            this.imageLabel.Text = VG.W(75141);
            // rowLabel
            this.rowLabel.AutoSize = true;
            this.rowLabel.Location = new System.Drawing.Point(59, 71);
            this.rowLabel.Name = VG.W(5607);
            this.rowLabel.Size = new System.Drawing.Size(109, 13);
            this.rowLabel.TabIndex = 0;
            this.rowLabel.Text = VG.W(75521);
            // fileGroupBox
            this.fileGroupBox.Controls.Add(this.sheetLabel);
            this.fileGroupBox.Controls.Add(this.fileLabel);
            this.fileGroupBox.Controls.Add(this.sheetTextBox);
            this.fileGroupBox.Controls.Add(this.excelPictureBox);
            this.fileGroupBox.Controls.Add(this.browseButton);
            this.fileGroupBox.Controls.Add(this.filePathTextBox);
            this.fileGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fileGroupBox.Location = new System.Drawing.Point(3, 3);
            this.fileGroupBox.Name = VG.W(64204);
            this.fileGroupBox.Size = new System.Drawing.Size(799, 79);
            this.fileGroupBox.TabIndex = 68;
            this.fileGroupBox.TabStop = false;
            this.fileGroupBox.Text = VG.W(73620);
            // sheetLabel
            this.sheetLabel.AutoSize = true;
            this.sheetLabel.Location = new System.Drawing.Point(104, 53);
            this.sheetLabel.Name = VG.W(64388);
            this.sheetLabel.Size = new System.Drawing.Size(64, 13);
            this.sheetLabel.TabIndex = 65;
            this.sheetLabel.Text = VG.W(64403);
            // fileLabel
            this.fileLabel.AutoSize = true;
            this.fileLabel.Location = new System.Drawing.Point(139, 22);
            this.fileLabel.Name = VG.W(672);
            this.fileLabel.Size = new System.Drawing.Size(29, 13);
            this.fileLabel.TabIndex = 64;
            this.fileLabel.Text = VG.W(64336);
            // sheetTextBox
            this.sheetTextBox.Location = new System.Drawing.Point(174, 50);
            this.sheetTextBox.Name = VG.W(64345);
            this.sheetTextBox.Size = new System.Drawing.Size(292, 20);
            this.sheetTextBox.TabIndex = 63;
            // excelPictureBox
            this.excelPictureBox.Image = NB.excel;
            this.excelPictureBox.Location = new System.Drawing.Point(6, -1);
            this.excelPictureBox.Name = VG.W(73823);
            this.excelPictureBox.Size = new System.Drawing.Size(16, 16);
            this.excelPictureBox.TabIndex = 62;
            this.excelPictureBox.TabStop = false;
            // browseButton
            this.browseButton.Location = new System.Drawing.Point(472, 17);
            this.browseButton.Name = VG.W(64285);
            this.browseButton.Size = new System.Drawing.Size(75, 20);
            this.browseButton.TabIndex = 7;
            this.browseButton.Text = VG.W(23291);
            this.browseButton.UseVisualStyleBackColor = true;
            this.browseButton.Click += new System.EventHandler(this.BrowseButtonClick);
            // filePathTextBox
            this.filePathTextBox.Location = new System.Drawing.Point(174, 18);
            this.filePathTextBox.Name = VG.W(64244);
            this.filePathTextBox.Size = new System.Drawing.Size(292, 20);
            this.filePathTextBox.TabIndex = 6;
            // rowTextBox
            this.rowTextBox.Location = new System.Drawing.Point(174, 68);
            this.rowTextBox.Name = VG.W(75560);
            this.rowTextBox.Size = new System.Drawing.Size(100, 20);
            this.rowTextBox.TabIndex = 1;

            // this
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(12F, 25F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.layoutPanel);
            this.Name = VG.W(75597);
            this.Size = new System.Drawing.Size(805, 452);
            this.layoutPanel.ResumeLayout(false);
            this.linksGroupBox.ResumeLayout(false);
            this.linksGroupBox.PerformLayout();
            this.rowPanel.ResumeLayout(false);
            this.rowPanel.PerformLayout();
            this.fileGroupBox.ResumeLayout(false);
            this.fileGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.excelPictureBox)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
