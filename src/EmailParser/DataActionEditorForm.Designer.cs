namespace EmailParser
{
    partial class DataActionEditorForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support 
        /// </summary>
        private void InitializeComponent()
        {
            this.tblTop = new System.Windows.Forms.TableLayoutPanel();
            this.lblFieldName = new System.Windows.Forms.Label();
            this.tbFieldName = new System.Windows.Forms.TextBox();
            this.lblCSVColumnName = new System.Windows.Forms.Label();
            this.cbEmailType = new System.Windows.Forms.ComboBox();
            this.lblCSVColumnmap = new System.Windows.Forms.Label();
            this.cbCSVColumn = new System.Windows.Forms.ComboBox();
            this.tbCtrl_TestSampleEmail = new System.Windows.Forms.TabControl();
            this.tbCtrl_OptionsPostParse = new System.Windows.Forms.TabPage();
            this.tblCtrlOptions = new System.Windows.Forms.Panel();
            this.tabResult = new System.Windows.Forms.TabPage();
            this.tblResult = new System.Windows.Forms.TableLayoutPanel();
            this.lblDisplayResult = new System.Windows.Forms.Label();
            this.tbTestEmail = new System.Windows.Forms.TextBox();
            this.pnlResult = new System.Windows.Forms.Panel();
            this.pnlSingleResult = new System.Windows.Forms.Panel();
            this.tblSingleResult = new System.Windows.Forms.TableLayoutPanel();
            this.lblSingleResult = new System.Windows.Forms.Label();
            this.tbResult = new System.Windows.Forms.TextBox();
            this.pnlNoMatches = new System.Windows.Forms.Panel();
            this.lblNoMatches = new System.Windows.Forms.Label();
            this.pbLoading = new System.Windows.Forms.PictureBox();
            this.pnlDGV = new System.Windows.Forms.Panel();
            this.dgvResult = new System.Windows.Forms.DataGridView();
            this.pnlError = new System.Windows.Forms.Panel();
            this.lblError = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.pbcButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.dataExtractorControl = new DataExtractorControl();
            this.regExpControl = new RegExpControl();
            this.scriptControl = new ScriptControl();
            this.AdvancedTextExtractorControl = new EmailParser.AdvancedTextExtractorControl();
            this.fieldFilteringAndReplacingControl = new FieldFilteringAndReplacingControl();
            this.tblTop.SuspendLayout();
            this.tbCtrl_TestSampleEmail.SuspendLayout();
            this.tbCtrl_OptionsPostParse.SuspendLayout();
            this.tblCtrlOptions.SuspendLayout();
            this.tabResult.SuspendLayout();
            this.tblResult.SuspendLayout();
            this.pnlResult.SuspendLayout();
            this.pnlSingleResult.SuspendLayout();
            this.tblSingleResult.SuspendLayout();
            this.pnlNoMatches.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLoading)).BeginInit();
            this.pnlDGV.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvResult)).BeginInit();
            this.pnlError.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.pbcButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblTop
            // 
            this.tblTop.AutoSize = true;
            this.tblTop.BackColor = System.Drawing.SystemColors.Control;
            this.tblTop.ColumnCount = 3;
            this.tblTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblTop.Controls.Add(this.lblFieldName, 0, 0);
            this.tblTop.Controls.Add(this.tbFieldName, 1, 0);
            this.tblTop.Controls.Add(this.lblCSVColumnName, 0, 2);
            this.tblTop.Controls.Add(this.cbEmailType, 1, 2);
            this.tblTop.Controls.Add(this.lblCSVColumnmap, 0, 1);
            this.tblTop.Controls.Add(this.cbCSVColumn, 1, 1);
            this.tblTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.tblTop.Location = new System.Drawing.Point(0, 0);
            this.tblTop.Margin = new System.Windows.Forms.Padding(10);
            this.tblTop.Name = "tblTop";
            this.tblTop.Padding = new System.Windows.Forms.Padding(0, 20, 0, 10);
            this.tblTop.RowCount = 3;
            this.tblTop.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblTop.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblTop.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblTop.Size = new System.Drawing.Size(1210, 157);
            this.tblTop.TabIndex = 258;
            // 
            // lblFieldName
            // 
            this.lblFieldName.AutoSize = true;
            this.lblFieldName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFieldName.Location = new System.Drawing.Point(5, 25);
            this.lblFieldName.Margin = new System.Windows.Forms.Padding(5);
            this.lblFieldName.Name = "lblFieldName";
            this.lblFieldName.Size = new System.Drawing.Size(209, 31);
            this.lblFieldName.TabIndex = 263;
            this.lblFieldName.Text = "Field Name";
            this.lblFieldName.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // tbFieldName
            // 
            this.tbFieldName.Location = new System.Drawing.Point(224, 25);
            this.tbFieldName.Margin = new System.Windows.Forms.Padding(5);
            this.tbFieldName.Name = "tbFieldName";
            this.tbFieldName.Size = new System.Drawing.Size(363, 31);
            this.tbFieldName.TabIndex = 0;
            // 
            // lblCSVColumnName
            // 
            this.lblCSVColumnName.AutoSize = true;
            this.lblCSVColumnName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCSVColumnName.Location = new System.Drawing.Point(5, 109);
            this.lblCSVColumnName.Margin = new System.Windows.Forms.Padding(5);
            this.lblCSVColumnName.Name = "lblCSVColumnName";
            this.lblCSVColumnName.Size = new System.Drawing.Size(209, 33);
            this.lblCSVColumnName.TabIndex = 259;
            this.lblCSVColumnName.Text = "Data Action";
            this.lblCSVColumnName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbEmailType
            // 
            this.cbEmailType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbEmailType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbEmailType.FormattingEnabled = true;
            this.cbEmailType.Items.AddRange(new object[] {
            "Text Extractor",
            "Text Extractor with wildcard",
            "Advanced Text Extractor",
            "Field manipulation",
            "Run script"});
            this.cbEmailType.Location = new System.Drawing.Point(224, 109);
            this.cbEmailType.Margin = new System.Windows.Forms.Padding(5);
            this.cbEmailType.Name = "cbEmailType";
            this.cbEmailType.Size = new System.Drawing.Size(485, 33);
            this.cbEmailType.TabIndex = 258;
            this.cbEmailType.SelectedValueChanged += new System.EventHandler(this.cbEmailType_SelectedValueChanged);
            // 
            // lblCSVColumnmap
            // 
            this.lblCSVColumnmap.AutoSize = true;
            this.lblCSVColumnmap.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCSVColumnmap.Location = new System.Drawing.Point(5, 66);
            this.lblCSVColumnmap.Margin = new System.Windows.Forms.Padding(5);
            this.lblCSVColumnmap.Name = "lblCSVColumnmap";
            this.lblCSVColumnmap.Size = new System.Drawing.Size(209, 33);
            this.lblCSVColumnmap.TabIndex = 262;
            this.lblCSVColumnmap.Text = "Get From";
            this.lblCSVColumnmap.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbCSVColumn
            // 
            this.cbCSVColumn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbCSVColumn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCSVColumn.FormattingEnabled = true;
            this.cbCSVColumn.Location = new System.Drawing.Point(224, 66);
            this.cbCSVColumn.Margin = new System.Windows.Forms.Padding(5);
            this.cbCSVColumn.Name = "cbCSVColumn";
            this.cbCSVColumn.Size = new System.Drawing.Size(485, 33);
            this.cbCSVColumn.TabIndex = 261;
            // 
            // tbCtrl_TestSampleEmail
            // 
            this.tbCtrl_TestSampleEmail.Controls.Add(this.tbCtrl_OptionsPostParse);
            this.tbCtrl_TestSampleEmail.Controls.Add(this.tabResult);
            this.tbCtrl_TestSampleEmail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbCtrl_TestSampleEmail.Location = new System.Drawing.Point(3, 3);
            this.tbCtrl_TestSampleEmail.Name = "tbCtrl_TestSampleEmail";
            this.tbCtrl_TestSampleEmail.SelectedIndex = 0;
            this.tbCtrl_TestSampleEmail.Size = new System.Drawing.Size(1226, 812);
            this.tbCtrl_TestSampleEmail.TabIndex = 258;
            this.tbCtrl_TestSampleEmail.SelectedIndexChanged += new System.EventHandler(this.tbCtrl_TestSampleEmail_SelectedIndexChanged);
            // 
            // tbCtrl_OptionsPostParse
            // 
            this.tbCtrl_OptionsPostParse.Controls.Add(this.tblCtrlOptions);
            this.tbCtrl_OptionsPostParse.Controls.Add(this.tblTop);
            this.tbCtrl_OptionsPostParse.Location = new System.Drawing.Point(8, 39);
            this.tbCtrl_OptionsPostParse.Margin = new System.Windows.Forms.Padding(0);
            this.tbCtrl_OptionsPostParse.Name = "tbCtrl_OptionsPostParse";
            this.tbCtrl_OptionsPostParse.Size = new System.Drawing.Size(1210, 765);
            this.tbCtrl_OptionsPostParse.TabIndex = 0;
            this.tbCtrl_OptionsPostParse.Text = "Post Parse Settings";
            this.tbCtrl_OptionsPostParse.UseVisualStyleBackColor = true;
            // 
            // tblCtrlOptions
            // 
            this.tblCtrlOptions.AutoScroll = true;
            this.tblCtrlOptions.AutoSize = true;
            this.tblCtrlOptions.Controls.Add(this.dataExtractorControl);
            this.tblCtrlOptions.Controls.Add(this.regExpControl);
            this.tblCtrlOptions.Controls.Add(this.scriptControl);
            this.tblCtrlOptions.Controls.Add(this.fieldFilteringAndReplacingControl);
            this.tblCtrlOptions.Controls.Add(this.AdvancedTextExtractorControl);
            this.tblCtrlOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblCtrlOptions.Location = new System.Drawing.Point(0, 157);
            this.tblCtrlOptions.Name = "tblCtrlOptions";
            this.tblCtrlOptions.Size = new System.Drawing.Size(1210, 608);
            this.tblCtrlOptions.TabIndex = 271;
            // 
            // tabResult
            // 
            this.tabResult.Controls.Add(this.tblResult);
            this.tabResult.Location = new System.Drawing.Point(8, 39);
            this.tabResult.Name = "tabResult";
            this.tabResult.Padding = new System.Windows.Forms.Padding(3);
            this.tabResult.Size = new System.Drawing.Size(1210, 765);
            this.tabResult.TabIndex = 1;
            this.tabResult.Text = "Results";
            this.tabResult.UseVisualStyleBackColor = true;
            // 
            // tblResult
            // 
            this.tblResult.ColumnCount = 1;
            this.tblResult.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblResult.Controls.Add(this.lblDisplayResult, 0, 0);
            this.tblResult.Controls.Add(this.tbTestEmail, 0, 1);
            this.tblResult.Controls.Add(this.pnlResult, 0, 2);
            this.tblResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblResult.Location = new System.Drawing.Point(3, 3);
            this.tblResult.Name = "tblResult";
            this.tblResult.RowCount = 3;
            this.tblResult.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblResult.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblResult.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblResult.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblResult.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblResult.Size = new System.Drawing.Size(1204, 759);
            this.tblResult.TabIndex = 30;
            // 
            // lblDisplayResult
            // 
            this.lblDisplayResult.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblDisplayResult.AutoSize = true;
            this.lblDisplayResult.Location = new System.Drawing.Point(3, 0);
            this.lblDisplayResult.Name = "lblDisplayResult";
            this.lblDisplayResult.Size = new System.Drawing.Size(248, 25);
            this.lblDisplayResult.TabIndex = 30;
            this.lblDisplayResult.Text = "Text Extraction Results (only without 429)";
            // 
            // tbTestEmail
            // 
            this.tbTestEmail.AcceptsReturn = true;
            this.tbTestEmail.AcceptsTab = true;
            this.tbTestEmail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbTestEmail.Location = new System.Drawing.Point(3, 28);
            this.tbTestEmail.Multiline = true;
            this.tbTestEmail.Name = "tbTestEmail";
            this.tbTestEmail.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.tbTestEmail.Size = new System.Drawing.Size(1198, 361);
            this.tbTestEmail.TabIndex = 29;
            this.tbTestEmail.TextChanged += new System.EventHandler(this.tbTestEmail_TextChanged);
            // 
            // pnlResult
            // 
            this.pnlResult.Controls.Add(this.pnlSingleResult);
            this.pnlResult.Controls.Add(this.pnlNoMatches);
            this.pnlResult.Controls.Add(this.pbLoading);
            this.pnlResult.Controls.Add(this.pnlDGV);
            this.pnlResult.Controls.Add(this.pnlError);
            this.pnlResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlResult.Location = new System.Drawing.Point(3, 395);
            this.pnlResult.Name = "pnlResult";
            this.pnlResult.Size = new System.Drawing.Size(1198, 361);
            this.pnlResult.TabIndex = 33;
            // 
            // pnlSingleResult
            // 
            this.pnlSingleResult.Controls.Add(this.tblSingleResult);
            this.pnlSingleResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSingleResult.Location = new System.Drawing.Point(0, 0);
            this.pnlSingleResult.Name = "pnlSingleResult";
            this.pnlSingleResult.Size = new System.Drawing.Size(1198, 361);
            this.pnlSingleResult.TabIndex = 80;
            this.pnlSingleResult.Visible = false;
            // 
            // tblSingleResult
            // 
            this.tblSingleResult.ColumnCount = 1;
            this.tblSingleResult.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblSingleResult.Controls.Add(this.lblSingleResult, 0, 0);
            this.tblSingleResult.Controls.Add(this.tbResult, 0, 1);
            this.tblSingleResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblSingleResult.Location = new System.Drawing.Point(0, 0);
            this.tblSingleResult.Name = "tblSingleResult";
            this.tblSingleResult.RowCount = 2;
            this.tblSingleResult.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblSingleResult.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblSingleResult.Size = new System.Drawing.Size(1198, 361);
            this.tblSingleResult.TabIndex = 1;
            // 
            // lblSingleResult
            // 
            this.lblSingleResult.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblSingleResult.AutoSize = true;
            this.lblSingleResult.Location = new System.Drawing.Point(3, 0);
            this.lblSingleResult.Name = "lblSingleResult";
            this.lblSingleResult.Size = new System.Drawing.Size(208, 25);
            this.lblSingleResult.TabIndex = 1;
            this.lblSingleResult.Text = "Result";
            // 
            // tbResult
            // 
            this.tbResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbResult.Location = new System.Drawing.Point(3, 28);
            this.tbResult.Multiline = true;
            this.tbResult.Name = "tbResult";
            this.tbResult.ReadOnly = true;
            this.tbResult.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.tbResult.Size = new System.Drawing.Size(1192, 330);
            this.tbResult.TabIndex = 32;
            // 
            // pnlNoMatches
            // 
            this.pnlNoMatches.Controls.Add(this.lblNoMatches);
            this.pnlNoMatches.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlNoMatches.Location = new System.Drawing.Point(0, 0);
            this.pnlNoMatches.Name = "pnlNoMatches";
            this.pnlNoMatches.Size = new System.Drawing.Size(1198, 361);
            this.pnlNoMatches.TabIndex = 79;
            this.pnlNoMatches.Visible = false;
            // 
            // lblNoMatches
            // 
            this.lblNoMatches.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblNoMatches.Location = new System.Drawing.Point(0, 0);
            this.lblNoMatches.Name = "lblNoMatches";
            this.lblNoMatches.Size = new System.Drawing.Size(1198, 361);
            this.lblNoMatches.TabIndex = 0;
            this.lblNoMatches.Text = "No matches found";
            this.lblNoMatches.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // pbLoading
            // 
            this.pbLoading.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pbLoading.BackColor = System.Drawing.Color.Transparent;
            this.pbLoading.Image = global::EmailParser.Properties.Resources.anim;
            this.pbLoading.Location = new System.Drawing.Point(194, 65);
            this.pbLoading.Name = "pbLoading";
            this.pbLoading.Size = new System.Drawing.Size(20, 20);
            this.pbLoading.TabIndex = 75;
            this.pbLoading.TabStop = false;
            this.pbLoading.Visible = false;
            // 
            // pnlDGV
            // 
            this.pnlDGV.Controls.Add(this.dgvResult);
            this.pnlDGV.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDGV.Location = new System.Drawing.Point(0, 0);
            this.pnlDGV.Name = "pnlDGV";
            this.pnlDGV.Size = new System.Drawing.Size(1198, 361);
            this.pnlDGV.TabIndex = 79;
            this.pnlDGV.Visible = false;
            // 
            // dgvResult
            // 
            this.dgvResult.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvResult.Location = new System.Drawing.Point(0, 0);
            this.dgvResult.Name = "dgvResult";
            this.dgvResult.Size = new System.Drawing.Size(1198, 361);
            this.dgvResult.TabIndex = 78;
            // 
            // pnlError
            // 
            this.pnlError.Controls.Add(this.lblError);
            this.pnlError.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlError.Location = new System.Drawing.Point(0, 0);
            this.pnlError.Name = "pnlError";
            this.pnlError.Size = new System.Drawing.Size(1198, 361);
            this.pnlError.TabIndex = 76;
            this.pnlError.Visible = false;
            // 
            // lblError
            // 
            this.lblError.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblError.ForeColor = System.Drawing.Color.Red;
            this.lblError.Location = new System.Drawing.Point(0, 0);
            this.lblError.Name = "lblError";
            this.lblError.Size = new System.Drawing.Size(1198, 361);
            this.lblError.TabIndex = 77;
            this.lblError.Text = "Error";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.tbCtrl_TestSampleEmail, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.pbcButtons, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1232, 893);
            this.tableLayoutPanel1.TabIndex = 262;
            // 
            // pbcButtons
            // 
            this.pbcButtons.AutoSize = true;
            this.pbcButtons.Controls.Add(this.btnClose);
            this.pbcButtons.Controls.Add(this.btnCancel);
            this.pbcButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbcButtons.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.pbcButtons.Location = new System.Drawing.Point(3, 821);
            this.pbcButtons.Name = "pbcButtons";
            this.pbcButtons.Size = new System.Drawing.Size(1226, 69);
            this.pbcButtons.TabIndex = 272;
            // 
            // btnClose
            // 
            this.btnClose.AutoSize = true;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnClose.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnClose.Location = new System.Drawing.Point(1087, 5);
            this.btnClose.Margin = new System.Windows.Forms.Padding(5);
            this.btnClose.Name = "btnClose";
            this.btnClose.Padding = new System.Windows.Forms.Padding(10);
            this.btnClose.Size = new System.Drawing.Size(134, 59);
            this.btnClose.TabIndex = 260;
            this.btnClose.TabStop = false;
            this.btnClose.Text = "Save";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnUpdateRegExp_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AutoSize = true;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnCancel.Location = new System.Drawing.Point(962, 5);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(5);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Padding = new System.Windows.Forms.Padding(10);
            this.btnCancel.Size = new System.Drawing.Size(115, 59);
            this.btnCancel.TabIndex = 259;
            this.btnCancel.TabStop = false;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // dataExtractorControl
            // 
            this.dataExtractorControl.AutoSize = true;
            this.dataExtractorControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataExtractorControl.Location = new System.Drawing.Point(0, 1231);
            this.dataExtractorControl.Name = "dataExtractorControl";
            this.dataExtractorControl.Size = new System.Drawing.Size(1176, 0);
            this.dataExtractorControl.TabIndex = 269;
            this.dataExtractorControl.Visible = false;
            // 
            // regExpControl
            // 
            this.regExpControl.AutoSize = true;
            this.regExpControl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.regExpControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.regExpControl.Location = new System.Drawing.Point(0, 1231);
            this.regExpControl.Name = "regExpControl";
            this.regExpControl.Size = new System.Drawing.Size(1176, 0);
            this.regExpControl.TabIndex = 268;
            this.regExpControl.Visible = false;
            // 
            // scriptControl
            // 
            this.scriptControl.AutoSize = true;
            this.scriptControl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.scriptControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scriptControl.Location = new System.Drawing.Point(0, 1231);
            this.scriptControl.Name = "scriptControl";
            this.scriptControl.Size = new System.Drawing.Size(1176, 0);
            this.scriptControl.TabIndex = 266;
            this.scriptControl.Visible = false;
            // 
            // AdvancedTextExtractorControl
            // 
            this.AdvancedTextExtractorControl.AutoSize = true;
            this.AdvancedTextExtractorControl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.AdvancedTextExtractorControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.AdvancedTextExtractorControl.Location = new System.Drawing.Point(0, 0);
            this.AdvancedTextExtractorControl.Name = "AdvancedTextExtractorControl";
            this.AdvancedTextExtractorControl.Size = new System.Drawing.Size(1176, 515);
            this.AdvancedTextExtractorControl.TabIndex = 265;
            this.AdvancedTextExtractorControl.Visible = false;
            // 
            // fieldFilteringAndReplacingControl
            // 
            this.fieldFilteringAndReplacingControl.AutoScroll = true;
            this.fieldFilteringAndReplacingControl.AutoSize = true;
            this.fieldFilteringAndReplacingControl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fieldFilteringAndReplacingControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.fieldFilteringAndReplacingControl.Location = new System.Drawing.Point(0, 515);
            this.fieldFilteringAndReplacingControl.Name = "fieldFilteringAndReplacingControl";
            this.fieldFilteringAndReplacingControl.Size = new System.Drawing.Size(1176, 716);
            this.fieldFilteringAndReplacingControl.TabIndex = 270;
            this.fieldFilteringAndReplacingControl.Visible = false;
            // 
            // DataActionEditorForm
            // 
            this.AcceptButton = this.btnClose;
            this.AutoScaleDimensions = new System.Drawing.SizeF(12F, 25F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(1232, 893);
            this.Controls.Add(this.tableLayoutPanel1);
            this.MinimumSize = new System.Drawing.Size(640, 480);
            this.Name = "DataActionEditorForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Data Action Editor";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Settings_FormClosing);
            this.Load += new System.EventHandler(this.DataActionEditorForm_Load);
            this.tblTop.ResumeLayout(false);
            this.tblTop.PerformLayout();
            this.tbCtrl_TestSampleEmail.ResumeLayout(false);
            this.tbCtrl_OptionsPostParse.ResumeLayout(false);
            this.tbCtrl_OptionsPostParse.PerformLayout();
            this.tblCtrlOptions.ResumeLayout(false);
            this.tblCtrlOptions.PerformLayout();
            this.tabResult.ResumeLayout(false);
            this.tblResult.ResumeLayout(false);
            this.tblResult.PerformLayout();
            this.pnlResult.ResumeLayout(false);
            this.pnlSingleResult.ResumeLayout(false);
            this.tblSingleResult.ResumeLayout(false);
            this.tblSingleResult.PerformLayout();
            this.pnlNoMatches.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbLoading)).EndInit();
            this.pnlDGV.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvResult)).EndInit();
            this.pnlError.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.pbcButtons.ResumeLayout(false);
            this.pbcButtons.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tblTop;
        private System.Windows.Forms.Label lblFieldName;
        private System.Windows.Forms.TextBox tbFieldName;
        private System.Windows.Forms.Label lblCSVColumnName;
        private System.Windows.Forms.ComboBox cbEmailType;
        private System.Windows.Forms.Label lblCSVColumnmap;
        private System.Windows.Forms.ComboBox cbCSVColumn;
        private System.Windows.Forms.TabControl tbCtrl_TestSampleEmail;
        private System.Windows.Forms.TabPage tbCtrl_OptionsPostParse;
        private System.Windows.Forms.Panel tblCtrlOptions;
        private System.Windows.Forms.TabPage tabResult;
        private System.Windows.Forms.TableLayoutPanel tblResult;
        private System.Windows.Forms.Label lblDisplayResult;
        private System.Windows.Forms.TextBox tbTestEmail;
        private System.Windows.Forms.Panel pnlResult;
        private System.Windows.Forms.Panel pnlSingleResult;
        private System.Windows.Forms.TableLayoutPanel tblSingleResult;
        private System.Windows.Forms.Label lblSingleResult;
        private System.Windows.Forms.TextBox tbResult;
        private System.Windows.Forms.Panel pnlNoMatches;
        private System.Windows.Forms.Label lblNoMatches;
        private System.Windows.Forms.PictureBox pbLoading;
        private System.Windows.Forms.Panel pnlDGV;
        private System.Windows.Forms.DataGridView dgvResult;
        private System.Windows.Forms.Panel pnlError;
        private System.Windows.Forms.Label lblError;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.FlowLayoutPanel pbcButtons;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnCancel;
        private DataExtractorControl dataExtractorControl;
        private RegExpControl regExpControl;
        private ScriptControl scriptControl;
        private AdvancedTextExtractorControl AdvancedTextExtractorControl;
        private FieldFilteringAndReplacingControl fieldFilteringAndReplacingControl;
    }
}
