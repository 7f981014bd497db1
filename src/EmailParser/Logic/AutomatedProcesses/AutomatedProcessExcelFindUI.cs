/*
 * Maps an AutomatedProcessExcelFind to and from a form: a workbook path, worksheet name and target
 * field name in text boxes, plus four fixed condition rows. ToAutomatedProcess reads the controls
 * into a new process, and FromAutomatedProcess writes a stored one back. Each passes every row
 * through ToCondition or FromCondition. The constructor's InitializeComponent call creates the
 * controls that both methods use.
 */
using System.Collections.Generic;
using System.Linq;

using System.ComponentModel;
using System.Windows.Forms;

namespace EmailParser.Logic.AutomatedProcesses
{
    public class AutomatedProcessExcelFindUI : UserControl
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
        private System.Windows.Forms.Button buttonAction;
        private System.Windows.Forms.Label labelHeader;
        private System.Windows.Forms.ComboBox comboBoxRow4Right;
        private System.Windows.Forms.ComboBox comboBoxRow3Right;
        private System.Windows.Forms.ComboBox comboBoxRow2Right;
        private System.Windows.Forms.ComboBox comboBoxRow1Right;
        /// <summary>
        /// Rows 1 to 4 each combine a check box (enabled), a column number box, an operator list
        /// and a value box, and are mapped by index: row 1 to conditions[0], through row 4 to
        /// conditions[3].
        /// </summary>
        private System.Windows.Forms.CheckBox checkBoxRow4;
        private System.Windows.Forms.CheckBox checkBoxRow3;
        private System.Windows.Forms.CheckBox checkBoxRow2;
        private System.Windows.Forms.NumericUpDown numericUpDownRow4;
        private System.Windows.Forms.TextBox textBoxRow4;
        private System.Windows.Forms.ComboBox comboBoxRow4;
        private System.Windows.Forms.NumericUpDown numericUpDownRow3;
        private System.Windows.Forms.TextBox textBoxRow3;
        private System.Windows.Forms.ComboBox comboBoxRow3;
        private System.Windows.Forms.NumericUpDown numericUpDownRow2;
        private System.Windows.Forms.TextBox textBoxRow2;
        private System.Windows.Forms.ComboBox comboBoxRow2;
        private System.Windows.Forms.CheckBox checkBoxRow1;
        private System.Windows.Forms.TextBox textBoxTarget;
        private System.Windows.Forms.Label labelTarget;
        private System.Windows.Forms.NumericUpDown numericUpDownRow1;
        private System.Windows.Forms.TextBox textBoxRow1;
        private System.Windows.Forms.ComboBox comboBoxRow1;
        private System.Windows.Forms.GroupBox groupBoxLinks;
        private System.Windows.Forms.LinkLabel linkLabelSecond;
        private System.Windows.Forms.LinkLabel linkLabelFirst;
        private System.Windows.Forms.Panel panelLinks;
        private System.Windows.Forms.PictureBox pictureBoxLinks;

        public AutomatedProcessExcelFindUI()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Always appends four conditions in row order, including rows whose check box is cleared,
        /// so a saved process keeps every row's settings whether or not it is enabled.
        /// </summary>
        public AutomatedProcessExcelFind ToAutomatedProcess()
        {
            AutomatedProcessExcelFind process = new AutomatedProcessExcelFind() { excel_file_path = textBoxFile.Text, excel_sheet_name = textBoxWorksheet.Text, target_field_name = textBoxTarget.Text };
            process.conditions.Add(ToCondition(checkBoxRow1, numericUpDownRow1, comboBoxRow1, textBoxRow1));
            process.conditions.Add(ToCondition(checkBoxRow2, numericUpDownRow2, comboBoxRow2, textBoxRow2));
            process.conditions.Add(ToCondition(checkBoxRow3, numericUpDownRow3, comboBoxRow3, textBoxRow3));
            process.conditions.Add(ToCondition(checkBoxRow4, numericUpDownRow4, comboBoxRow4, textBoxRow4));
            return process;
        }

        public void FromAutomatedProcess(AutomatedProcessExcelFind process)
        {
            textBoxFile.Text = process.excel_file_path;
            textBoxWorksheet.Text = process.excel_sheet_name;
            textBoxTarget.Text = process.target_field_name;
            // The rows take the conditions in order; a row with no condition stays as it is.
            FromCondition(process.conditions.ElementAtOrDefault(0), checkBoxRow1, numericUpDownRow1, comboBoxRow1, textBoxRow1);
            FromCondition(process.conditions.ElementAtOrDefault(1), checkBoxRow2, numericUpDownRow2, comboBoxRow2, textBoxRow2);
            FromCondition(process.conditions.ElementAtOrDefault(2), checkBoxRow3, numericUpDownRow3, comboBoxRow3, textBoxRow3);
            FromCondition(process.conditions.ElementAtOrDefault(3), checkBoxRow4, numericUpDownRow4, comboBoxRow4, textBoxRow4);
        }

        /// <summary>
        /// The operator list holds one entry per BifurcatorCondition, in its order.
        /// </summary>
        private static AutomatedProcessExcelFind.Condition ToCondition(CheckBox enabled, NumericUpDown column, ComboBox condition, TextBox value)
        {
            // SelectedIndex is -1 when no operator is chosen; Math.Max turns that into 0, so an
            // empty list saves as the first BifurcatorCondition, while index 3 saves as
            // (BifurcatorCondition)3. The decimal column value is cast to int and is at least 1,
            // the box's Minimum.
            return new AutomatedProcessExcelFind.Condition() { enabled = enabled.Checked, column = (int)column.Value, condition = (AutomatedProcessBifurcator.BifurcatorCondition)System.Math.Max(0, condition.SelectedIndex), value = value.Text };
        }

        /// <summary>
        /// Both setters validate their input: NumericUpDown.Value throws
        /// ArgumentOutOfRangeException for a column below 1 or above the box's Maximum, and
        /// SelectedIndex throws for a condition value outside -1 to 8, since each list holds nine
        /// entries.
        /// </summary>
        private static void FromCondition(AutomatedProcessExcelFind.Condition row, CheckBox enabled, NumericUpDown column, ComboBox condition, TextBox value)
        {
            if (row == null)
                return;
            enabled.Checked = row.enabled;
            column.Value = row.column;
            condition.SelectedIndex = (int)row.condition;
            value.Text = row.value;
        }

        /// <summary>
        /// Disposes the designer container only when disposing is true; the base call runs either
        /// way.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Suspends layout and begins initialization before setting properties, then resumes, so
        /// layout and value checks run once on the finished tree. The one-column table stacks the
        /// workbook group (85 px), the settings panel (remaining height) and the links group (65
        /// px). Each operator list is a DropDownList of nine entries, so its SelectedIndex is -1 or
        /// 0 to 8.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.groupBoxLinks = new System.Windows.Forms.GroupBox();
            this.pictureBoxLinks = new System.Windows.Forms.PictureBox();
            this.panelLinks = new System.Windows.Forms.Panel();
            this.linkLabelHelp = new System.Windows.Forms.LinkLabel();
            this.linkLabelSecond = new System.Windows.Forms.LinkLabel();
            this.linkLabelFirst = new System.Windows.Forms.LinkLabel();
            this.panelSettings = new System.Windows.Forms.Panel();
            this.buttonAction = new System.Windows.Forms.Button();
            this.labelHeader = new System.Windows.Forms.Label();
            this.comboBoxRow4Right = new System.Windows.Forms.ComboBox();
            this.comboBoxRow3Right = new System.Windows.Forms.ComboBox();
            this.comboBoxRow2Right = new System.Windows.Forms.ComboBox();
            this.comboBoxRow1Right = new System.Windows.Forms.ComboBox();
            this.checkBoxRow4 = new System.Windows.Forms.CheckBox();
            this.checkBoxRow3 = new System.Windows.Forms.CheckBox();
            this.checkBoxRow2 = new System.Windows.Forms.CheckBox();
            this.numericUpDownRow4 = new System.Windows.Forms.NumericUpDown();
            this.textBoxRow4 = new System.Windows.Forms.TextBox();
            this.comboBoxRow4 = new System.Windows.Forms.ComboBox();
            this.numericUpDownRow3 = new System.Windows.Forms.NumericUpDown();
            this.textBoxRow3 = new System.Windows.Forms.TextBox();
            this.comboBoxRow3 = new System.Windows.Forms.ComboBox();
            this.numericUpDownRow2 = new System.Windows.Forms.NumericUpDown();
            this.textBoxRow2 = new System.Windows.Forms.TextBox();
            this.comboBoxRow2 = new System.Windows.Forms.ComboBox();
            this.checkBoxRow1 = new System.Windows.Forms.CheckBox();
            this.textBoxTarget = new System.Windows.Forms.TextBox();
            this.labelTarget = new System.Windows.Forms.Label();
            this.numericUpDownRow1 = new System.Windows.Forms.NumericUpDown();
            this.textBoxRow1 = new System.Windows.Forms.TextBox();
            this.comboBoxRow1 = new System.Windows.Forms.ComboBox();
            this.groupBoxWorkbook = new System.Windows.Forms.GroupBox();
            this.labelWorksheet = new System.Windows.Forms.Label();
            this.labelFile = new System.Windows.Forms.Label();
            this.textBoxWorksheet = new System.Windows.Forms.TextBox();
            this.pictureBoxExcel = new System.Windows.Forms.PictureBox();
            this.buttonBrowse = new System.Windows.Forms.Button();
            this.textBoxFile = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel.SuspendLayout();
            this.groupBoxLinks.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLinks)).BeginInit();
            this.panelLinks.SuspendLayout();
            this.panelSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRow4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRow3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRow2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRow1)).BeginInit();
            this.groupBoxWorkbook.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxExcel)).BeginInit();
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
            // groupBoxLinks
            // 
            this.groupBoxLinks.Controls.Add(this.pictureBoxLinks);
            this.groupBoxLinks.Controls.Add(this.panelLinks);
            this.groupBoxLinks.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxLinks.Location = new System.Drawing.Point(3, 390);
            this.groupBoxLinks.Name = "";
            this.groupBoxLinks.Size = new System.Drawing.Size(799, 59);
            this.groupBoxLinks.TabIndex = 75;
            this.groupBoxLinks.TabStop = false;
            this.groupBoxLinks.Text = "";
            // 
            // pictureBoxLinks
            // 
            this.pictureBoxLinks.Image = global::EmailParser.Properties.Resources.excel;
            this.pictureBoxLinks.Location = new System.Drawing.Point(6, -1);
            this.pictureBoxLinks.Name = "";
            this.pictureBoxLinks.Size = new System.Drawing.Size(16, 16);
            this.pictureBoxLinks.TabIndex = 66;
            this.pictureBoxLinks.TabStop = false;
            // 
            // panelLinks
            // 
            this.panelLinks.AutoSize = true;
            this.panelLinks.BackColor = System.Drawing.Color.FromArgb(255, 255, 225);
            this.panelLinks.Controls.Add(this.linkLabelHelp);
            this.panelLinks.Controls.Add(this.linkLabelSecond);
            this.panelLinks.Controls.Add(this.linkLabelFirst);
            this.panelLinks.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelLinks.Location = new System.Drawing.Point(3, 27);
            this.panelLinks.Name = "";
            this.panelLinks.Size = new System.Drawing.Size(793, 29);
            this.panelLinks.TabIndex = 67;
            // 
            // linkLabelHelp
            // 
            this.linkLabelHelp.AutoSize = true;
            this.linkLabelHelp.Dock = System.Windows.Forms.DockStyle.Top;
            this.linkLabelHelp.Location = new System.Drawing.Point(0, 62);
            this.linkLabelHelp.Name = "";
            this.linkLabelHelp.Size = new System.Drawing.Size(313, 25);
            this.linkLabelHelp.TabIndex = 65;
            this.linkLabelHelp.TabStop = true;
            this.linkLabelHelp.Text = "";
            // 
            // linkLabelSecond
            // 
            this.linkLabelSecond.AutoSize = true;
            this.linkLabelSecond.Dock = System.Windows.Forms.DockStyle.Top;
            this.linkLabelSecond.Location = new System.Drawing.Point(0, 31);
            this.linkLabelSecond.Name = "";
            this.linkLabelSecond.Padding = new System.Windows.Forms.Padding(3);
            this.linkLabelSecond.Size = new System.Drawing.Size(836, 31);
            this.linkLabelSecond.TabIndex = 66;
            this.linkLabelSecond.TabStop = true;
            this.linkLabelSecond.Text = "";
            // 
            // linkLabelFirst
            // 
            this.linkLabelFirst.AutoSize = true;
            this.linkLabelFirst.Dock = System.Windows.Forms.DockStyle.Top;
            this.linkLabelFirst.Location = new System.Drawing.Point(0, 0);
            this.linkLabelFirst.Name = "";
            this.linkLabelFirst.Padding = new System.Windows.Forms.Padding(3);
            this.linkLabelFirst.Size = new System.Drawing.Size(595, 31);
            this.linkLabelFirst.TabIndex = 65;
            this.linkLabelFirst.TabStop = true;
            this.linkLabelFirst.Text = "";
            // 
            // panelSettings
            // 
            this.panelSettings.Controls.Add(this.buttonAction);
            this.panelSettings.Controls.Add(this.labelHeader);
            this.panelSettings.Controls.Add(this.comboBoxRow4Right);
            this.panelSettings.Controls.Add(this.comboBoxRow3Right);
            this.panelSettings.Controls.Add(this.comboBoxRow2Right);
            this.panelSettings.Controls.Add(this.comboBoxRow1Right);
            this.panelSettings.Controls.Add(this.checkBoxRow4);
            this.panelSettings.Controls.Add(this.checkBoxRow3);
            this.panelSettings.Controls.Add(this.checkBoxRow2);
            this.panelSettings.Controls.Add(this.numericUpDownRow4);
            this.panelSettings.Controls.Add(this.textBoxRow4);
            this.panelSettings.Controls.Add(this.comboBoxRow4);
            this.panelSettings.Controls.Add(this.numericUpDownRow3);
            this.panelSettings.Controls.Add(this.textBoxRow3);
            this.panelSettings.Controls.Add(this.comboBoxRow3);
            this.panelSettings.Controls.Add(this.numericUpDownRow2);
            this.panelSettings.Controls.Add(this.textBoxRow2);
            this.panelSettings.Controls.Add(this.comboBoxRow2);
            this.panelSettings.Controls.Add(this.checkBoxRow1);
            this.panelSettings.Controls.Add(this.textBoxTarget);
            this.panelSettings.Controls.Add(this.labelTarget);
            this.panelSettings.Controls.Add(this.numericUpDownRow1);
            this.panelSettings.Controls.Add(this.textBoxRow1);
            this.panelSettings.Controls.Add(this.comboBoxRow1);
            this.panelSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelSettings.Location = new System.Drawing.Point(3, 88);
            this.panelSettings.Name = "";
            this.panelSettings.Size = new System.Drawing.Size(799, 296);
            this.panelSettings.TabIndex = 73;
            // 
            // buttonAction
            // 
            this.buttonAction.Location = new System.Drawing.Point(294, 264);
            this.buttonAction.Name = "";
            this.buttonAction.Size = new System.Drawing.Size(75, 23);
            this.buttonAction.TabIndex = 67;
            this.buttonAction.Text = "";
            this.buttonAction.UseVisualStyleBackColor = true;
            // 
            // labelHeader
            // 
            this.labelHeader.AutoSize = true;
            this.labelHeader.Location = new System.Drawing.Point(53, 27);
            this.labelHeader.Name = "";
            this.labelHeader.Size = new System.Drawing.Size(869, 25);
            this.labelHeader.TabIndex = 66;
            this.labelHeader.Text = "";
            // 
            // comboBoxRow4Right
            // 
            this.comboBoxRow4Right.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRow4Right.FormattingEnabled = true;
            this.comboBoxRow4Right.Items.AddRange(new object[] { "", "", "", "", "", "", "", "", "" });
            this.comboBoxRow4Right.Location = new System.Drawing.Point(562, 187);
            this.comboBoxRow4Right.Name = "";
            this.comboBoxRow4Right.Size = new System.Drawing.Size(72, 33);
            this.comboBoxRow4Right.TabIndex = 65;
            // 
            // comboBoxRow3Right
            // 
            this.comboBoxRow3Right.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRow3Right.FormattingEnabled = true;
            this.comboBoxRow3Right.Items.AddRange(new object[] { "", "", "", "", "", "", "", "", "" });
            this.comboBoxRow3Right.Location = new System.Drawing.Point(562, 145);
            this.comboBoxRow3Right.Name = "";
            this.comboBoxRow3Right.Size = new System.Drawing.Size(72, 33);
            this.comboBoxRow3Right.TabIndex = 64;
            // 
            // comboBoxRow2Right
            // 
            this.comboBoxRow2Right.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRow2Right.FormattingEnabled = true;
            this.comboBoxRow2Right.Items.AddRange(new object[] { "", "", "", "", "", "", "", "", "" });
            this.comboBoxRow2Right.Location = new System.Drawing.Point(562, 105);
            this.comboBoxRow2Right.Name = "";
            this.comboBoxRow2Right.Size = new System.Drawing.Size(72, 33);
            this.comboBoxRow2Right.TabIndex = 63;
            // 
            // comboBoxRow1Right
            // 
            this.comboBoxRow1Right.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRow1Right.FormattingEnabled = true;
            this.comboBoxRow1Right.Items.AddRange(new object[] { "", "", "", "", "", "", "", "", "" });
            this.comboBoxRow1Right.Location = new System.Drawing.Point(562, 69);
            this.comboBoxRow1Right.Name = "";
            this.comboBoxRow1Right.Size = new System.Drawing.Size(72, 33);
            this.comboBoxRow1Right.TabIndex = 62;
            // 
            // checkBoxRow4
            // 
            this.checkBoxRow4.AutoSize = true;
            this.checkBoxRow4.Location = new System.Drawing.Point(53, 189);
            this.checkBoxRow4.Name = "";
            this.checkBoxRow4.Size = new System.Drawing.Size(117, 29);
            this.checkBoxRow4.TabIndex = 61;
            this.checkBoxRow4.Text = "";
            this.checkBoxRow4.UseVisualStyleBackColor = true;
            // 
            // checkBoxRow3
            // 
            this.checkBoxRow3.AutoSize = true;
            this.checkBoxRow3.Location = new System.Drawing.Point(53, 146);
            this.checkBoxRow3.Name = "";
            this.checkBoxRow3.Size = new System.Drawing.Size(117, 29);
            this.checkBoxRow3.TabIndex = 60;
            this.checkBoxRow3.Text = "";
            this.checkBoxRow3.UseVisualStyleBackColor = true;
            // 
            // checkBoxRow2
            // 
            this.checkBoxRow2.AutoSize = true;
            this.checkBoxRow2.Location = new System.Drawing.Point(53, 109);
            this.checkBoxRow2.Name = "";
            this.checkBoxRow2.Size = new System.Drawing.Size(117, 29);
            this.checkBoxRow2.TabIndex = 59;
            this.checkBoxRow2.Text = "";
            this.checkBoxRow2.UseVisualStyleBackColor = true;
            // 
            // numericUpDownRow4
            // 
            this.numericUpDownRow4.Location = new System.Drawing.Point(130, 187);
            this.numericUpDownRow4.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownRow4.Name = "";
            this.numericUpDownRow4.Size = new System.Drawing.Size(46, 31);
            this.numericUpDownRow4.TabIndex = 58;
            this.numericUpDownRow4.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // textBoxRow4
            // 
            this.textBoxRow4.Location = new System.Drawing.Point(383, 187);
            this.textBoxRow4.Name = "";
            this.textBoxRow4.Size = new System.Drawing.Size(164, 31);
            this.textBoxRow4.TabIndex = 56;
            // 
            // comboBoxRow4
            // 
            this.comboBoxRow4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRow4.FormattingEnabled = true;
            this.comboBoxRow4.Items.AddRange(new object[] { "", "", "", "", "", "", "", "", "" });
            this.comboBoxRow4.Location = new System.Drawing.Point(195, 187);
            this.comboBoxRow4.Name = "";
            this.comboBoxRow4.Size = new System.Drawing.Size(165, 33);
            this.comboBoxRow4.TabIndex = 55;
            // 
            // numericUpDownRow3
            // 
            this.numericUpDownRow3.Location = new System.Drawing.Point(130, 146);
            this.numericUpDownRow3.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownRow3.Name = "";
            this.numericUpDownRow3.Size = new System.Drawing.Size(46, 31);
            this.numericUpDownRow3.TabIndex = 54;
            this.numericUpDownRow3.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // textBoxRow3
            // 
            this.textBoxRow3.Location = new System.Drawing.Point(383, 146);
            this.textBoxRow3.Name = "";
            this.textBoxRow3.Size = new System.Drawing.Size(164, 31);
            this.textBoxRow3.TabIndex = 52;
            // 
            // comboBoxRow3
            // 
            this.comboBoxRow3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRow3.FormattingEnabled = true;
            this.comboBoxRow3.Items.AddRange(new object[] { "", "", "", "", "", "", "", "", "" });
            this.comboBoxRow3.Location = new System.Drawing.Point(195, 146);
            this.comboBoxRow3.Name = "";
            this.comboBoxRow3.Size = new System.Drawing.Size(165, 33);
            this.comboBoxRow3.TabIndex = 51;
            // 
            // numericUpDownRow2
            // 
            this.numericUpDownRow2.Location = new System.Drawing.Point(130, 105);
            this.numericUpDownRow2.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownRow2.Name = "";
            this.numericUpDownRow2.Size = new System.Drawing.Size(46, 31);
            this.numericUpDownRow2.TabIndex = 50;
            this.numericUpDownRow2.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // textBoxRow2
            // 
            this.textBoxRow2.Location = new System.Drawing.Point(383, 105);
            this.textBoxRow2.Name = "";
            this.textBoxRow2.Size = new System.Drawing.Size(164, 31);
            this.textBoxRow2.TabIndex = 48;
            // 
            // comboBoxRow2
            // 
            this.comboBoxRow2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRow2.FormattingEnabled = true;
            this.comboBoxRow2.Items.AddRange(new object[] { "", "", "", "", "", "", "", "", "" });
            this.comboBoxRow2.Location = new System.Drawing.Point(195, 105);
            this.comboBoxRow2.Name = "";
            this.comboBoxRow2.Size = new System.Drawing.Size(165, 33);
            this.comboBoxRow2.TabIndex = 47;
            // 
            // checkBoxRow1
            // 
            this.checkBoxRow1.AutoSize = true;
            this.checkBoxRow1.Location = new System.Drawing.Point(53, 69);
            this.checkBoxRow1.Name = "";
            this.checkBoxRow1.Size = new System.Drawing.Size(117, 29);
            this.checkBoxRow1.TabIndex = 46;
            this.checkBoxRow1.Text = "";
            this.checkBoxRow1.UseVisualStyleBackColor = true;
            // 
            // textBoxTarget
            // 
            this.textBoxTarget.Location = new System.Drawing.Point(340, 325);
            this.textBoxTarget.Name = "";
            this.textBoxTarget.Size = new System.Drawing.Size(100, 31);
            this.textBoxTarget.TabIndex = 45;
            // 
            // labelTarget
            // 
            this.labelTarget.AutoSize = true;
            this.labelTarget.Location = new System.Drawing.Point(192, 328);
            this.labelTarget.Name = "";
            this.labelTarget.Size = new System.Drawing.Size(288, 25);
            this.labelTarget.TabIndex = 44;
            this.labelTarget.Text = "";
            // 
            // numericUpDownRow1
            // 
            this.numericUpDownRow1.Location = new System.Drawing.Point(130, 68);
            this.numericUpDownRow1.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownRow1.Name = "";
            this.numericUpDownRow1.Size = new System.Drawing.Size(46, 31);
            this.numericUpDownRow1.TabIndex = 43;
            this.numericUpDownRow1.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // textBoxRow1
            // 
            this.textBoxRow1.Location = new System.Drawing.Point(383, 68);
            this.textBoxRow1.Name = "";
            this.textBoxRow1.Size = new System.Drawing.Size(164, 31);
            this.textBoxRow1.TabIndex = 41;
            // 
            // comboBoxRow1
            // 
            this.comboBoxRow1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRow1.FormattingEnabled = true;
            this.comboBoxRow1.Items.AddRange(new object[] { "", "", "", "", "", "", "", "", "" });
            this.comboBoxRow1.Location = new System.Drawing.Point(195, 68);
            this.comboBoxRow1.Name = "";
            this.comboBoxRow1.Size = new System.Drawing.Size(165, 33);
            this.comboBoxRow1.TabIndex = 39;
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
            this.labelWorksheet.Size = new System.Drawing.Size(127, 25);
            this.labelWorksheet.TabIndex = 65;
            this.labelWorksheet.Text = "";
            // 
            // labelFile
            // 
            this.labelFile.AutoSize = true;
            this.labelFile.Location = new System.Drawing.Point(139, 22);
            this.labelFile.Name = "";
            this.labelFile.Size = new System.Drawing.Size(56, 25);
            this.labelFile.TabIndex = 64;
            this.labelFile.Text = "";
            // 
            // textBoxWorksheet
            // 
            this.textBoxWorksheet.Location = new System.Drawing.Point(174, 50);
            this.textBoxWorksheet.Name = "";
            this.textBoxWorksheet.Size = new System.Drawing.Size(292, 31);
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
            this.textBoxFile.Size = new System.Drawing.Size(292, 31);
            this.textBoxFile.TabIndex = 6;
            // 
            // AutomatedProcessExcelFindUI
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.tableLayoutPanel);
            this.Name = "";
            this.Size = new System.Drawing.Size(805, 452);
            this.tableLayoutPanel.ResumeLayout(false);
            this.groupBoxLinks.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLinks)).EndInit();
            this.panelLinks.ResumeLayout(false);
            this.panelLinks.PerformLayout();
            this.panelSettings.ResumeLayout(false);
            this.panelSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRow4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRow3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRow2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRow1)).EndInit();
            this.groupBoxWorkbook.ResumeLayout(false);
            this.groupBoxWorkbook.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxExcel)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
