/*
 * Edits two Excel row processes with one form. AutomatedProcessExcelUpdate uses the workbook path,
 * worksheet, key, column and value, while AutomatedProcessExcelDelete uses only the path,
 * worksheet and key. Each type has its own To method and FromAutomatedProcess overload, chosen by
 * the argument's type. ShowAsDelete hides the column and value controls for the delete case.
 */
using System.Windows.Forms;

namespace EmailParser.Logic.AutomatedProcesses
{
    public class AutomatedProcessExcelUpdateUI : UserControl
    {
        public AutomatedProcessesForm HostForm;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private System.Windows.Forms.Panel panelSettings;
        private System.Windows.Forms.GroupBox groupBoxWorkbook;
        private System.Windows.Forms.Label labelWorksheet;
        private System.Windows.Forms.LinkLabel linkLabelHelp;
        private System.Windows.Forms.Label labelFile;
        private System.Windows.Forms.TextBox textBoxWorksheet;
        private System.Windows.Forms.PictureBox pictureBoxExcel;
        private System.Windows.Forms.Button buttonBrowse;
        private System.Windows.Forms.TextBox textBoxFile;
        private System.Windows.Forms.TextBox textBoxValue;
        private System.Windows.Forms.Label labelValue;
        private System.Windows.Forms.NumericUpDown numericUpDownColumn;
        private System.Windows.Forms.Label labelColumn;
        private System.Windows.Forms.Label labelKey;
        private System.Windows.Forms.TextBox textBoxKey;
        private System.Windows.Forms.GroupBox groupBoxLinks;
        private System.Windows.Forms.LinkLabel linkLabelSecond;
        private System.Windows.Forms.LinkLabel linkLabelFirst;
        private System.Windows.Forms.Label labelNote;

        public AutomatedProcessExcelUpdateUI()
        {
            InitializeComponent();
        }

        public AutomatedProcessExcelUpdate ToAutomatedProcess()
        {
            // The column box has Minimum 1, so the saved column is at least 1; the value box is
            // multiline, so the value may hold line breaks.
            return new AutomatedProcessExcelUpdate() { excel_file_path = textBoxFile.Text, excel_sheet_name = textBoxWorksheet.Text, key = textBoxKey.Text, column = (int)numericUpDownColumn.Value, value = textBoxValue.Text };
        }

        public void FromAutomatedProcess(AutomatedProcessExcelUpdate process)
        {
            textBoxFile.Text = process.excel_file_path;
            textBoxWorksheet.Text = process.excel_sheet_name;
            textBoxKey.Text = process.key;
            // Throws ArgumentOutOfRangeException if process.column is below 1 or above the box's
            // Maximum.
            numericUpDownColumn.Value = process.column;
            textBoxValue.Text = process.value;
        }

        /// <summary>
        /// A delete task uses the workbook, worksheet and key; the column and value are hidden.
        /// </summary>
        public void ShowAsDelete()
        {
            // Only changes visibility: the hidden controls keep their values, and
            // ToAutomatedProcess still reads them.
            labelColumn.Visible = numericUpDownColumn.Visible = labelValue.Visible = textBoxValue.Visible = false;
        }

        public AutomatedProcessExcelDelete ToAutomatedProcessDelete()
        {
            return new AutomatedProcessExcelDelete() { excel_file_path = textBoxFile.Text, excel_sheet_name = textBoxWorksheet.Text, key = textBoxKey.Text };
        }

        public void FromAutomatedProcess(AutomatedProcessExcelDelete process)
        {
            textBoxFile.Text = process.excel_file_path;
            textBoxWorksheet.Text = process.excel_sheet_name;
            textBoxKey.Text = process.key;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the same three-row table as the find form: an 85 px workbook group, a settings
        /// panel filling the rest, and a 65 px links group. The column box starts at Minimum 1 with
        /// Value 1.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.panelSettings = new System.Windows.Forms.Panel();
            this.textBoxValue = new System.Windows.Forms.TextBox();
            this.labelValue = new System.Windows.Forms.Label();
            this.numericUpDownColumn = new System.Windows.Forms.NumericUpDown();
            this.labelColumn = new System.Windows.Forms.Label();
            this.labelKey = new System.Windows.Forms.Label();
            this.textBoxKey = new System.Windows.Forms.TextBox();
            this.groupBoxWorkbook = new System.Windows.Forms.GroupBox();
            this.labelWorksheet = new System.Windows.Forms.Label();
            this.linkLabelHelp = new System.Windows.Forms.LinkLabel();
            this.labelFile = new System.Windows.Forms.Label();
            this.textBoxWorksheet = new System.Windows.Forms.TextBox();
            this.pictureBoxExcel = new System.Windows.Forms.PictureBox();
            this.buttonBrowse = new System.Windows.Forms.Button();
            this.textBoxFile = new System.Windows.Forms.TextBox();
            this.groupBoxLinks = new System.Windows.Forms.GroupBox();
            this.linkLabelSecond = new System.Windows.Forms.LinkLabel();
            this.linkLabelFirst = new System.Windows.Forms.LinkLabel();
            this.labelNote = new System.Windows.Forms.Label();
            this.tableLayoutPanel.SuspendLayout();
            this.panelSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownColumn)).BeginInit();
            this.groupBoxWorkbook.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxExcel)).BeginInit();
            this.groupBoxLinks.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.ColumnCount = 1;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.Controls.Add(this.groupBoxLinks, 0, 2);
            this.tableLayoutPanel.Controls.Add(this.panelSettings, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.groupBoxWorkbook, 0, 0);
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel.Name = "";
            this.tableLayoutPanel.RowCount = 3;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 85F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.tableLayoutPanel.Size = new System.Drawing.Size(805, 452);
            this.tableLayoutPanel.TabIndex = 72;
            // 
            // panelSettings
            // 
            this.panelSettings.Controls.Add(this.labelNote);
            this.panelSettings.Controls.Add(this.textBoxValue);
            this.panelSettings.Controls.Add(this.labelValue);
            this.panelSettings.Controls.Add(this.numericUpDownColumn);
            this.panelSettings.Controls.Add(this.labelColumn);
            this.panelSettings.Controls.Add(this.labelKey);
            this.panelSettings.Controls.Add(this.textBoxKey);
            this.panelSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelSettings.Location = new System.Drawing.Point(3, 88);
            this.panelSettings.Name = "";
            this.panelSettings.Size = new System.Drawing.Size(799, 296);
            this.panelSettings.TabIndex = 73;
            // 
            // textBoxValue
            // 
            this.textBoxValue.Location = new System.Drawing.Point(174, 113);
            this.textBoxValue.Multiline = true;
            this.textBoxValue.Name = "";
            this.textBoxValue.Size = new System.Drawing.Size(229, 67);
            this.textBoxValue.TabIndex = 5;
            // 
            // labelValue
            // 
            this.labelValue.AutoSize = true;
            this.labelValue.Location = new System.Drawing.Point(117, 113);
            this.labelValue.Name = "";
            this.labelValue.Size = new System.Drawing.Size(34, 13);
            this.labelValue.TabIndex = 4;
            this.labelValue.Text = "";
            // 
            // numericUpDownColumn
            // 
            this.numericUpDownColumn.Location = new System.Drawing.Point(174, 75);
            this.numericUpDownColumn.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownColumn.Name = "";
            this.numericUpDownColumn.Size = new System.Drawing.Size(100, 20);
            this.numericUpDownColumn.TabIndex = 3;
            this.numericUpDownColumn.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // labelColumn
            // 
            this.labelColumn.AutoSize = true;
            this.labelColumn.Location = new System.Drawing.Point(74, 77);
            this.labelColumn.Name = "";
            this.labelColumn.Size = new System.Drawing.Size(80, 13);
            this.labelColumn.TabIndex = 2;
            this.labelColumn.Text = "";
            // 
            // labelKey
            // 
            this.labelKey.AutoSize = true;
            this.labelKey.Location = new System.Drawing.Point(87, 39);
            this.labelKey.Name = "";
            this.labelKey.Size = new System.Drawing.Size(67, 13);
            this.labelKey.TabIndex = 1;
            this.labelKey.Text = "";
            // 
            // textBoxKey
            // 
            this.textBoxKey.Location = new System.Drawing.Point(174, 36);
            this.textBoxKey.Name = "";
            this.textBoxKey.Size = new System.Drawing.Size(100, 20);
            this.textBoxKey.TabIndex = 0;
            // 
            // groupBoxWorkbook
            // 
            this.groupBoxWorkbook.Controls.Add(this.labelWorksheet);
            this.groupBoxWorkbook.Controls.Add(this.labelFile);
            this.groupBoxWorkbook.Controls.Add(this.textBoxWorksheet);
            this.groupBoxWorkbook.Controls.Add(this.pictureBoxExcel);
            this.groupBoxWorkbook.Controls.Add(this.buttonBrowse);
            this.groupBoxWorkbook.Controls.Add(this.textBoxFile);
            this.groupBoxWorkbook.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxWorkbook.Location = new System.Drawing.Point(3, 3);
            this.groupBoxWorkbook.Name = "";
            this.groupBoxWorkbook.Size = new System.Drawing.Size(799, 79);
            this.groupBoxWorkbook.TabIndex = 68;
            this.groupBoxWorkbook.TabStop = false;
            this.groupBoxWorkbook.Text = "";
            // 
            // labelWorksheet
            // 
            this.labelWorksheet.AutoSize = true;
            this.labelWorksheet.Location = new System.Drawing.Point(104, 53);
            this.labelWorksheet.Name = "";
            this.labelWorksheet.Size = new System.Drawing.Size(64, 13);
            this.labelWorksheet.TabIndex = 65;
            this.labelWorksheet.Text = "";
            // 
            // linkLabelHelp
            // 
            this.linkLabelHelp.AutoSize = true;
            this.linkLabelHelp.Location = new System.Drawing.Point(446, 22);
            this.linkLabelHelp.Name = "";
            this.linkLabelHelp.Size = new System.Drawing.Size(153, 13);
            this.linkLabelHelp.TabIndex = 65;
            this.linkLabelHelp.TabStop = true;
            this.linkLabelHelp.Text = "";
            // 
            // labelFile
            // 
            this.labelFile.AutoSize = true;
            this.labelFile.Location = new System.Drawing.Point(139, 22);
            this.labelFile.Name = "";
            this.labelFile.Size = new System.Drawing.Size(29, 13);
            this.labelFile.TabIndex = 64;
            this.labelFile.Text = "";
            // 
            // textBoxWorksheet
            // 
            this.textBoxWorksheet.Location = new System.Drawing.Point(174, 50);
            this.textBoxWorksheet.Name = "";
            this.textBoxWorksheet.Size = new System.Drawing.Size(292, 20);
            this.textBoxWorksheet.TabIndex = 63;
            // 
            // pictureBoxExcel
            // 
            this.pictureBoxExcel.Image = global::EmailParser.Properties.Resources.excel;
            this.pictureBoxExcel.Location = new System.Drawing.Point(6, -1);
            this.pictureBoxExcel.Name = "";
            this.pictureBoxExcel.Size = new System.Drawing.Size(16, 16);
            this.pictureBoxExcel.TabIndex = 62;
            this.pictureBoxExcel.TabStop = false;
            // 
            // buttonBrowse
            // 
            this.buttonBrowse.Location = new System.Drawing.Point(472, 17);
            this.buttonBrowse.Name = "";
            this.buttonBrowse.Size = new System.Drawing.Size(75, 20);
            this.buttonBrowse.TabIndex = 7;
            this.buttonBrowse.Text = "";
            this.buttonBrowse.UseVisualStyleBackColor = true;
            // 
            // textBoxFile
            // 
            this.textBoxFile.Location = new System.Drawing.Point(174, 18);
            this.textBoxFile.Name = "";
            this.textBoxFile.Size = new System.Drawing.Size(292, 20);
            this.textBoxFile.TabIndex = 6;
            // 
            // groupBoxLinks
            // 
            this.groupBoxLinks.Controls.Add(this.linkLabelSecond);
            this.groupBoxLinks.Controls.Add(this.linkLabelHelp);
            this.groupBoxLinks.Controls.Add(this.linkLabelFirst);
            this.groupBoxLinks.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxLinks.Location = new System.Drawing.Point(3, 390);
            this.groupBoxLinks.Name = "";
            this.groupBoxLinks.Size = new System.Drawing.Size(799, 59);
            this.groupBoxLinks.TabIndex = 75;
            this.groupBoxLinks.TabStop = false;
            this.groupBoxLinks.Text = "";
            // 
            // linkLabelSecond
            // 
            this.linkLabelSecond.AutoSize = true;
            this.linkLabelSecond.Dock = System.Windows.Forms.DockStyle.Top;
            this.linkLabelSecond.Location = new System.Drawing.Point(3, 35);
            this.linkLabelSecond.Name = "";
            this.linkLabelSecond.Padding = new System.Windows.Forms.Padding(3);
            this.linkLabelSecond.Size = new System.Drawing.Size(417, 19);
            this.linkLabelSecond.TabIndex = 66;
            this.linkLabelSecond.TabStop = true;
            this.linkLabelSecond.Text = "";
            // 
            // linkLabelFirst
            // 
            this.linkLabelFirst.AutoSize = true;
            this.linkLabelFirst.Dock = System.Windows.Forms.DockStyle.Top;
            this.linkLabelFirst.Location = new System.Drawing.Point(3, 16);
            this.linkLabelFirst.Name = "";
            this.linkLabelFirst.Padding = new System.Windows.Forms.Padding(3);
            this.linkLabelFirst.Size = new System.Drawing.Size(296, 19);
            this.linkLabelFirst.TabIndex = 65;
            this.linkLabelFirst.TabStop = true;
            this.linkLabelFirst.Text = "";
            // 
            // labelNote
            // 
            this.labelNote.ForeColor = System.Drawing.SystemColors.GrayText;
            this.labelNote.Location = new System.Drawing.Point(293, 39);
            this.labelNote.Name = "";
            this.labelNote.Size = new System.Drawing.Size(325, 34);
            this.labelNote.TabIndex = 6;
            this.labelNote.Text = "";
            // 
            // AutomatedProcessExcelUpdateUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(12F, 25F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.tableLayoutPanel);
            this.Name = "";
            this.Size = new System.Drawing.Size(805, 452);
            this.tableLayoutPanel.ResumeLayout(false);
            this.panelSettings.ResumeLayout(false);
            this.panelSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownColumn)).EndInit();
            this.groupBoxWorkbook.ResumeLayout(false);
            this.groupBoxWorkbook.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxExcel)).EndInit();
            this.groupBoxLinks.ResumeLayout(false);
            this.groupBoxLinks.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
