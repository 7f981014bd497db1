using System.ComponentModel;
using System.Resources;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EmailParser.UI
{
    public partial class InterfaceWizardAutomatedExcelSaver
    {
        private IContainer components = null;
        private System.Windows.Forms.GroupBox groupBoxExcelExporter;
        private System.Windows.Forms.Label labelColumnsToIncludeInExport;
        private System.Windows.Forms.Label labelExcelFilePath;
        private System.Windows.Forms.TextBox textBoxExcelSheetName;
        private System.Windows.Forms.DataGridView dataGridView;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelExcelTopLevel;
        private System.Windows.Forms.GroupBox groupBoxColumns;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelExcelExporter;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelExcelFilePath;
        private System.Windows.Forms.TextBox textBoxExcelFilePath;
        private System.Windows.Forms.Button buttonBrowseFolderToSaveTo;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelColumns;
        private System.Windows.Forms.Button buttonRename;
        private System.Windows.Forms.LinkLabel linkLabelTip;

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
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            this.groupBoxExcelExporter = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanelExcelExporter = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanelExcelFilePath = new System.Windows.Forms.TableLayoutPanel();
            this.textBoxExcelFilePath = new System.Windows.Forms.TextBox();
            this.buttonBrowseFolderToSaveTo = new System.Windows.Forms.Button();
            this.labelExcelFilePath = new System.Windows.Forms.Label();
            this.textBoxExcelSheetName = new System.Windows.Forms.TextBox();
            this.labelColumnsToIncludeInExport = new System.Windows.Forms.Label();
            this.dataGridView = new System.Windows.Forms.DataGridView();
            this.tableLayoutPanelExcelTopLevel = new System.Windows.Forms.TableLayoutPanel();
            this.groupBoxColumns = new System.Windows.Forms.GroupBox();
            this.buttonRename = new System.Windows.Forms.Button();
            this.tableLayoutPanelColumns = new System.Windows.Forms.TableLayoutPanel();
            this.linkLabelTip = new System.Windows.Forms.LinkLabel();
            this.groupBoxExcelExporter.SuspendLayout();
            this.tableLayoutPanelExcelExporter.SuspendLayout();
            this.tableLayoutPanelExcelFilePath.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
            this.tableLayoutPanelExcelTopLevel.SuspendLayout();
            this.groupBoxColumns.SuspendLayout();
            this.tableLayoutPanelColumns.SuspendLayout();
            this.SuspendLayout();
            this.groupBoxExcelExporter.AutoSize = true;
            this.groupBoxExcelExporter.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.groupBoxExcelExporter.Controls.Add(this.tableLayoutPanelExcelExporter);
            this.groupBoxExcelExporter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxExcelExporter.Location = new System.Drawing.Point(13, 13);
            this.groupBoxExcelExporter.Name = "groupBoxExcelExporter";
            this.groupBoxExcelExporter.Size = new System.Drawing.Size(
                1339,
                116);
            this.groupBoxExcelExporter.TabIndex = 68;
            this.groupBoxExcelExporter.TabStop = false;
            this.groupBoxExcelExporter.Text = "Excel Exporter";
            this.tableLayoutPanelExcelExporter.AutoSize = true;
            this.tableLayoutPanelExcelExporter.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelExcelExporter.ColumnCount = 2;
            this.tableLayoutPanelExcelExporter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelExcelExporter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(
                System.Windows.Forms.SizeType.Percent,
                100F));
            this.tableLayoutPanelExcelExporter.Controls.Add(this.tableLayoutPanelExcelFilePath, 1, 0);
            this.tableLayoutPanelExcelExporter.Controls.Add(this.labelExcelFilePath, 0, 0);
            this.tableLayoutPanelExcelExporter.Controls.Add(this.textBoxExcelSheetName, 1, 1);
            this.tableLayoutPanelExcelExporter.Controls.Add(this.labelColumnsToIncludeInExport, 0, 1);
            this.tableLayoutPanelExcelExporter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelExcelExporter.Location = new System.Drawing.Point(3, 27);
            this.tableLayoutPanelExcelExporter.Name = "tableLayoutPanelExcelExporter";
            this.tableLayoutPanelExcelExporter.RowCount = 2;
            this.tableLayoutPanelExcelExporter.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelExcelExporter.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelExcelExporter.Size = new System.Drawing.Size(
                1333,
                86);
            this.tableLayoutPanelExcelExporter.TabIndex = 66;
            this.tableLayoutPanelExcelFilePath.AutoSize = true;
            this.tableLayoutPanelExcelFilePath.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelExcelFilePath.ColumnCount = 2;
            this.tableLayoutPanelExcelFilePath.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(
                System.Windows.Forms.SizeType.Percent,
                100F));
            this.tableLayoutPanelExcelFilePath.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelExcelFilePath.Controls.Add(this.textBoxExcelFilePath, 0, 0);
            this.tableLayoutPanelExcelFilePath.Controls.Add(this.buttonBrowseFolderToSaveTo, 1, 0);
            this.tableLayoutPanelExcelFilePath.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelExcelFilePath.Location = new System.Drawing.Point(137, 0);
            this.tableLayoutPanelExcelFilePath.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanelExcelFilePath.Name = "tableLayoutPanelExcelFilePath";
            this.tableLayoutPanelExcelFilePath.RowCount = 1;
            this.tableLayoutPanelExcelFilePath.RowStyles.Add(new System.Windows.Forms.RowStyle(
                System.Windows.Forms.SizeType.Percent,
                100F));
            this.tableLayoutPanelExcelFilePath.Size = new System.Drawing.Size(
                1196,
                45);
            this.tableLayoutPanelExcelFilePath.TabIndex = 8;
            this.textBoxExcelFilePath.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxExcelFilePath.Location = new System.Drawing.Point(5, 5);
            this.textBoxExcelFilePath.Margin = new System.Windows.Forms.Padding(5);
            this.textBoxExcelFilePath.Name = "textBoxExcelFilePath";
            this.textBoxExcelFilePath.Size = new System.Drawing.Size(
                1073,
                31);
            this.textBoxExcelFilePath.TabIndex = 6;
            this.textBoxExcelFilePath.TextChanged += new System.EventHandler(this.textBoxExcelFilePath_TextChanged);
            this.buttonBrowseFolderToSaveTo.AutoSize = true;
            this.buttonBrowseFolderToSaveTo.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.buttonBrowseFolderToSaveTo.Location = new System.Drawing.Point(1088, 0);
            this.buttonBrowseFolderToSaveTo.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.buttonBrowseFolderToSaveTo.Name = "buttonBrowseFolderToSaveTo";
            this.buttonBrowseFolderToSaveTo.Padding = new System.Windows.Forms.Padding(5);
            this.buttonBrowseFolderToSaveTo.Size = new System.Drawing.Size(
                103,
                45);
            this.buttonBrowseFolderToSaveTo.TabIndex = 7;
            this.buttonBrowseFolderToSaveTo.Text = "    ...    ";
            this.buttonBrowseFolderToSaveTo.UseVisualStyleBackColor = true;
            this.buttonBrowseFolderToSaveTo.Click += new System.EventHandler(this.buttonBrowseFolderToSaveTo_Click);
            this.labelExcelFilePath.AutoSize = true;
            this.labelExcelFilePath.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelExcelFilePath.Location = new System.Drawing.Point(5, 5);
            this.labelExcelFilePath.Margin = new System.Windows.Forms.Padding(5);
            this.labelExcelFilePath.Name = "labelExcelFilePath";
            this.labelExcelFilePath.Size = new System.Drawing.Size(
                127,
                35);
            this.labelExcelFilePath.TabIndex = 64;
            this.labelExcelFilePath.Text = "Excel file name";
            this.labelExcelFilePath.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.textBoxExcelSheetName.Location = new System.Drawing.Point(142, 50);
            this.textBoxExcelSheetName.Margin = new System.Windows.Forms.Padding(5);
            this.textBoxExcelSheetName.Name = "textBoxExcelSheetName";
            this.textBoxExcelSheetName.Size = new System.Drawing.Size(
                400,
                31);
            this.textBoxExcelSheetName.TabIndex = 63;
            this.textBoxExcelSheetName.TextChanged += new System.EventHandler(this.textBoxExcelSheetName_TextChanged);
            this.labelColumnsToIncludeInExport.AutoSize = true;
            this.labelColumnsToIncludeInExport.Location = new System.Drawing.Point(5, 50);
            this.labelColumnsToIncludeInExport.Margin = new System.Windows.Forms.Padding(5);
            this.labelColumnsToIncludeInExport.Name = "labelColumnsToIncludeInExport";
            this.labelColumnsToIncludeInExport.Size = new System.Drawing.Size(
                127,
                25);
            this.labelColumnsToIncludeInExport.TabIndex = 65;
            this.labelColumnsToIncludeInExport.Text = "Sheet name";
            this.labelColumnsToIncludeInExport.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.dataGridView.AllowUserToAddRows = false;
            this.dataGridView.AllowUserToDeleteRows = false;
            this.dataGridView.AllowUserToOrderColumns = true;
            this.dataGridView.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dataGridView.Location = new System.Drawing.Point(5, 5);
            this.dataGridView.Margin = new System.Windows.Forms.Padding(5);
            this.dataGridView.MultiSelect = false;
            this.dataGridView.Name = "dataGridView";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridView.RowHeadersVisible = false;
            this.dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullColumnSelect;
            this.dataGridView.ShowEditingIcon = false;
            this.dataGridView.Size = new System.Drawing.Size(
                1295,
                530);
            this.dataGridView.TabIndex = 66;
            this.dataGridView.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.dataGridView_ColumnWidthChanged);
            this.dataGridView.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView_CellMouseClick);
            this.dataGridView.SelectionChanged += new System.EventHandler(this.dataGridView_SelectionChanged);
            this.dataGridView.TextChanged += new System.EventHandler(this.dataGridView_TextChanged);
            this.tableLayoutPanelExcelTopLevel.ColumnCount = 1;
            this.tableLayoutPanelExcelTopLevel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(
                System.Windows.Forms.SizeType.Percent,
                100F));
            this.tableLayoutPanelExcelTopLevel.Controls.Add(this.groupBoxExcelExporter, 0, 0);
            this.tableLayoutPanelExcelTopLevel.Controls.Add(this.groupBoxColumns, 0, 1);
            this.tableLayoutPanelExcelTopLevel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelExcelTopLevel.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelExcelTopLevel.Margin = new System.Windows.Forms.Padding(10);
            this.tableLayoutPanelExcelTopLevel.Name = "tableLayoutPanelExcelTopLevel";
            this.tableLayoutPanelExcelTopLevel.Padding = new System.Windows.Forms.Padding(10);
            this.tableLayoutPanelExcelTopLevel.RowCount = 3;
            this.tableLayoutPanelExcelTopLevel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelExcelTopLevel.RowStyles.Add(new System.Windows.Forms.RowStyle(
                System.Windows.Forms.SizeType.Percent,
                100F));
            this.tableLayoutPanelExcelTopLevel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelExcelTopLevel.Size = new System.Drawing.Size(
                1365,
                884);
            this.tableLayoutPanelExcelTopLevel.TabIndex = 72;
            this.groupBoxColumns.Controls.Add(this.tableLayoutPanelColumns);
            this.groupBoxColumns.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxColumns.Location = new System.Drawing.Point(20, 142);
            this.groupBoxColumns.Margin = new System.Windows.Forms.Padding(10);
            this.groupBoxColumns.Name = "groupBoxColumns";
            this.groupBoxColumns.Padding = new System.Windows.Forms.Padding(10);
            this.groupBoxColumns.Size = new System.Drawing.Size(
                1325,
                722);
            this.groupBoxColumns.TabIndex = 0;
            this.groupBoxColumns.TabStop = false;
            this.groupBoxColumns.Text = "Columns to include in export";
            this.buttonRename.AutoSize = true;
            this.buttonRename.Image = Resources.delete;
            this.buttonRename.Location = new System.Drawing.Point(3, 543);
            this.buttonRename.Name = "buttonRename";
            this.buttonRename.Padding = new System.Windows.Forms.Padding(5);
            this.buttonRename.Size = new System.Drawing.Size(
                260,
                45);
            this.buttonRename.TabIndex = 69;
            this.buttonRename.Text = "Rename Selected Column";
            this.buttonRename.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.buttonRename.UseVisualStyleBackColor = true;
            this.buttonRename.Click += new System.EventHandler(this.rename_column);
            this.tableLayoutPanelColumns.ColumnCount = 1;
            this.tableLayoutPanelColumns.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(
                System.Windows.Forms.SizeType.Percent,
                100F));
            this.tableLayoutPanelColumns.Controls.Add(this.dataGridView, 0, 0);
            this.tableLayoutPanelColumns.Controls.Add(this.buttonRename, 0, 1);
            this.tableLayoutPanelColumns.Controls.Add(this.linkLabelTip, 0, 2);
            this.tableLayoutPanelColumns.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelColumns.Location = new System.Drawing.Point(10, 34);
            this.tableLayoutPanelColumns.Name = "tableLayoutPanelColumns";
            this.tableLayoutPanelColumns.RowCount = 4;
            this.tableLayoutPanelColumns.RowStyles.Add(new System.Windows.Forms.RowStyle(
                System.Windows.Forms.SizeType.Percent,
                100F));
            this.tableLayoutPanelColumns.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelColumns.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelColumns.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelColumns.RowStyles.Add(new System.Windows.Forms.RowStyle(
                System.Windows.Forms.SizeType.Absolute,
                20F));
            this.tableLayoutPanelColumns.Size = new System.Drawing.Size(
                1305,
                678);
            this.tableLayoutPanelColumns.TabIndex = 70;
            this.linkLabelTip.AutoSize = true;
            this.linkLabelTip.Cursor = System.Windows.Forms.Cursors.Hand;
            this.linkLabelTip.LinkArea = new System.Windows.Forms.LinkArea(175, 17);
            this.linkLabelTip.Location = new System.Drawing.Point(5, 596);
            this.linkLabelTip.Margin = new System.Windows.Forms.Padding(5);
            this.linkLabelTip.Name = "linkLabelTip";
            this.linkLabelTip.Size = new System.Drawing.Size(
                1295,
                77);
            this.linkLabelTip.TabIndex = 69;
            this.linkLabelTip.TabStop = true;
            this.linkLabelTip.Text = "By default, the email parser can save a large number of mail items up to a maximum" +
                " of 1,048,576.  To remove that limit, install EPPlus version 3 and include its s" +
                "ource code files in the build by following these instructions.";
            this.linkLabelTip.UseCompatibleTextRendering = true;
            this.linkLabelTip.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelTip_LinkClicked);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.tableLayoutPanelExcelTopLevel);
            this.Name = "InterfaceWizardAutomatedExcelSaver";
            this.Size = new System.Drawing.Size(
                1365,
                884);
            this.Load += new System.EventHandler(this.InterfaceWizardAutomatedExcelSaver_Load);
            this.groupBoxExcelExporter.ResumeLayout(false);
            this.groupBoxExcelExporter.PerformLayout();
            this.tableLayoutPanelExcelExporter.ResumeLayout(false);
            this.tableLayoutPanelExcelExporter.PerformLayout();
            this.tableLayoutPanelExcelFilePath.ResumeLayout(false);
            this.tableLayoutPanelExcelFilePath.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            this.tableLayoutPanelExcelTopLevel.ResumeLayout(false);
            this.tableLayoutPanelExcelTopLevel.PerformLayout();
            this.groupBoxColumns.ResumeLayout(false);
            this.tableLayoutPanelColumns.ResumeLayout(false);
            this.tableLayoutPanelColumns.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
