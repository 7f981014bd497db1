using System;
using System.Windows.Forms;

namespace A
{
    partial class FilteringAndReplacingControl
    {
        private System.ComponentModel.IContainer components;
        private CheckBox checkBoxRemoveBlankLines;
        private CheckBox checkBoxUppercase;
        private CheckBox checkBoxLowercase;
        private TextBox textBoxReplaceText;
        private CheckBox checkBoxReplaceText;
        private Label labelReplaceWith;
        private TextBox textBoxReplaceWith;
        private CheckBox checkBoxWildcard;
        private TextBox textBoxReplaceCharactersWith;
        private Label labelReplaceCharactersWith;
        private TextBox textBoxCharacters;
        private CheckBox checkBoxReplaceCharacters;
        private Label labelReplaceTextNote;
        private Label labelReplaceCharactersNote;
        private CheckBox checkBoxRemoveLineBreaks;
        private CheckBox checkBoxTrim;
        private Label labelHelp;
        private CheckBox checkBoxHtmlToText;
        private PictureBox pictureBoxHelp;
        private LinkLabel linkLabelHelp;
        private TableLayoutPanel tableLayoutPanelMain;
        private FlowLayoutPanel flowLayoutPanelOptions;
        private void checkBoxReplaceText_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkBoxReplaceText.Checked)
            {
                this.textBoxReplaceText.Enabled = true;
                this.textBoxReplaceWith.Enabled = true;
                this.checkBoxWildcard.Enabled = true;
                this.labelReplaceTextNote.Visible = true;
            }
            else
            {
                this.textBoxReplaceText.Enabled = false;
                this.textBoxReplaceWith.Enabled = false;
                this.checkBoxWildcard.Enabled = false;
                this.labelReplaceTextNote.Visible = false;
            }
        }
        private void checkBoxReplaceCharacters_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkBoxReplaceCharacters.Checked)
            {
                this.textBoxCharacters.Enabled = true;
                this.textBoxReplaceCharactersWith.Enabled = true;
                this.labelReplaceCharactersNote.Visible = true;
            }
            else
            {
                this.textBoxCharacters.Enabled = false;
                this.textBoxReplaceCharactersWith.Enabled = false;
                this.labelReplaceCharactersNote.Visible = false;
            }
        }
        private void linkLabelHelp_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process p1 = System.Diagnostics.Process.Start("https://help.example/regular-expression.html");
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.checkBoxRemoveBlankLines = new CheckBox();
            this.checkBoxUppercase = new CheckBox();
            this.checkBoxLowercase = new CheckBox();
            this.textBoxReplaceText = new TextBox();
            this.checkBoxReplaceText = new CheckBox();
            this.labelReplaceWith = new Label();
            this.textBoxReplaceWith = new TextBox();
            this.checkBoxWildcard = new CheckBox();
            this.textBoxReplaceCharactersWith = new TextBox();
            this.labelReplaceCharactersWith = new Label();
            this.textBoxCharacters = new TextBox();
            this.checkBoxReplaceCharacters = new CheckBox();
            this.labelReplaceTextNote = new Label();
            this.labelReplaceCharactersNote = new Label();
            this.checkBoxRemoveLineBreaks = new CheckBox();
            this.checkBoxTrim = new CheckBox();
            this.labelHelp = new Label();
            this.checkBoxHtmlToText = new CheckBox();
            this.pictureBoxHelp = new PictureBox();
            this.linkLabelHelp = new LinkLabel();
            this.tableLayoutPanelMain = new TableLayoutPanel();
            this.flowLayoutPanelOptions = new FlowLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHelp)).BeginInit();
            this.tableLayoutPanelMain.SuspendLayout();
            this.flowLayoutPanelOptions.SuspendLayout();
            this.SuspendLayout();

            // checkBoxRemoveBlankLines
            this.checkBoxRemoveBlankLines.AutoSize = true;
            this.checkBoxRemoveBlankLines.Location = new System.Drawing.Point(10, 59);
            this.checkBoxRemoveBlankLines.Margin = new Padding(10);
            this.checkBoxRemoveBlankLines.Name = VG.W(45734);
            this.checkBoxRemoveBlankLines.Size = new System.Drawing.Size(232, 29);
            this.checkBoxRemoveBlankLines.TabIndex = 0;
            this.checkBoxRemoveBlankLines.Text = VG.W(45791);
            this.checkBoxRemoveBlankLines.UseVisualStyleBackColor = true;

            // checkBoxUppercase
            this.checkBoxUppercase.AutoSize = true;
            this.checkBoxUppercase.Location = new System.Drawing.Point(10, 108);
            this.checkBoxUppercase.Margin = new Padding(10);
            this.checkBoxUppercase.Name = VG.W(45828);
            this.checkBoxUppercase.Size = new System.Drawing.Size(225, 29);
            this.checkBoxUppercase.TabIndex = 1;
            this.checkBoxUppercase.Text = VG.W(45867);
            this.checkBoxUppercase.UseVisualStyleBackColor = true;

            // checkBoxLowercase
            this.checkBoxLowercase.AutoSize = true;
            this.checkBoxLowercase.Location = new System.Drawing.Point(10, 157);
            this.checkBoxLowercase.Margin = new Padding(10);
            this.checkBoxLowercase.Name = VG.W(45904);
            this.checkBoxLowercase.Size = new System.Drawing.Size(225, 29);
            this.checkBoxLowercase.TabIndex = 2;
            this.checkBoxLowercase.Text = VG.W(45943);
            this.checkBoxLowercase.UseVisualStyleBackColor = true;

            // textBoxReplaceText
            this.textBoxReplaceText.Enabled = false;
            this.textBoxReplaceText.Font = new System.Drawing.Font(VG.W(42007), 11.25F);
            this.textBoxReplaceText.Location = new System.Drawing.Point(20, 248);
            this.textBoxReplaceText.Margin = new Padding(20, 3, 3, 3);
            this.textBoxReplaceText.Multiline = true;
            this.textBoxReplaceText.Name = VG.W(45980);
            this.textBoxReplaceText.ScrollBars = ScrollBars.Both;
            this.textBoxReplaceText.Size = new System.Drawing.Size(408, 44);
            this.textBoxReplaceText.TabIndex = 6;

            // checkBoxReplaceText
            this.checkBoxReplaceText.AutoSize = true;
            this.checkBoxReplaceText.Location = new System.Drawing.Point(10, 206);
            this.checkBoxReplaceText.Margin = new Padding(10);
            this.checkBoxReplaceText.Name = VG.W(46061);
            this.checkBoxReplaceText.Size = new System.Drawing.Size(290, 29);
            this.checkBoxReplaceText.TabIndex = 5;
            this.checkBoxReplaceText.Text = VG.W(46134);
            this.checkBoxReplaceText.UseVisualStyleBackColor = true;
            this.checkBoxReplaceText.CheckedChanged += new EventHandler(this.checkBoxReplaceText_CheckedChanged);

            // labelReplaceWith
            this.labelReplaceWith.AutoSize = true;
            this.labelReplaceWith.Location = new System.Drawing.Point(20, 335);
            this.labelReplaceWith.Margin = new Padding(20, 5, 5, 5);
            this.labelReplaceWith.Name = VG.W(5607);
            this.labelReplaceWith.Size = new System.Drawing.Size(131, 25);
            this.labelReplaceWith.TabIndex = 7;
            this.labelReplaceWith.Text = VG.W(46187);

            // textBoxReplaceWith
            this.textBoxReplaceWith.Enabled = false;
            this.textBoxReplaceWith.Font = new System.Drawing.Font(VG.W(42007), 11.25F);
            this.textBoxReplaceWith.Location = new System.Drawing.Point(20, 370);
            this.textBoxReplaceWith.Margin = new Padding(20, 5, 5, 5);
            this.textBoxReplaceWith.Multiline = true;
            this.textBoxReplaceWith.Name = VG.W(46216);
            this.textBoxReplaceWith.ScrollBars = ScrollBars.Both;
            this.textBoxReplaceWith.Size = new System.Drawing.Size(408, 45);
            this.textBoxReplaceWith.TabIndex = 8;

            // checkBoxWildcard
            this.checkBoxWildcard.AutoSize = true;
            this.checkBoxWildcard.Enabled = false;
            this.checkBoxWildcard.Location = new System.Drawing.Point(30, 298);
            this.checkBoxWildcard.Margin = new Padding(30, 3, 3, 3);
            this.checkBoxWildcard.Name = VG.W(46317);
            this.checkBoxWildcard.Size = new System.Drawing.Size(302, 29);
            this.checkBoxWildcard.TabIndex = 10;
            this.checkBoxWildcard.Text = VG.W(46449);
            this.checkBoxWildcard.UseVisualStyleBackColor = true;

            // textBoxReplaceCharactersWith
            this.textBoxReplaceCharactersWith.Enabled = false;
            this.textBoxReplaceCharactersWith.Font = new System.Drawing.Font(VG.W(42007), 11.25F);
            this.textBoxReplaceCharactersWith.Location = new System.Drawing.Point(20, 620);
            this.textBoxReplaceCharactersWith.Margin = new Padding(20, 5, 5, 5);
            this.textBoxReplaceCharactersWith.Multiline = true;
            this.textBoxReplaceCharactersWith.Name = VG.W(46506);
            this.textBoxReplaceCharactersWith.ScrollBars = ScrollBars.Both;
            this.textBoxReplaceCharactersWith.Size = new System.Drawing.Size(408, 47);
            this.textBoxReplaceCharactersWith.TabIndex = 14;

            // labelReplaceCharactersWith
            this.labelReplaceCharactersWith.AutoSize = true;
            this.labelReplaceCharactersWith.Location = new System.Drawing.Point(20, 585);
            this.labelReplaceCharactersWith.Margin = new Padding(20, 5, 5, 5);
            this.labelReplaceCharactersWith.Name = VG.W(3725);
            this.labelReplaceCharactersWith.Size = new System.Drawing.Size(131, 25);
            this.labelReplaceCharactersWith.TabIndex = 13;
            this.labelReplaceCharactersWith.Text = VG.W(46187);

            // textBoxCharacters
            this.textBoxCharacters.Enabled = false;
            this.textBoxCharacters.Font = new System.Drawing.Font(VG.W(42007), 11.25F);
            this.textBoxCharacters.Location = new System.Drawing.Point(20, 499);
            this.textBoxCharacters.Margin = new Padding(20, 5, 5, 5);
            this.textBoxCharacters.Name = VG.W(46633);
            this.textBoxCharacters.Size = new System.Drawing.Size(408, 41);
            this.textBoxCharacters.TabIndex = 12;

            // checkBoxReplaceCharacters
            this.checkBoxReplaceCharacters.AutoSize = true;
            this.checkBoxReplaceCharacters.Location = new System.Drawing.Point(10, 455);
            this.checkBoxReplaceCharacters.Margin = new Padding(10);
            this.checkBoxReplaceCharacters.Name = VG.W(46740);
            this.checkBoxReplaceCharacters.Size = new System.Drawing.Size(421, 29);
            this.checkBoxReplaceCharacters.TabIndex = 11;
            this.checkBoxReplaceCharacters.Text = VG.W(46831);
            this.checkBoxReplaceCharacters.UseVisualStyleBackColor = true;
            this.checkBoxReplaceCharacters.CheckedChanged += new EventHandler(this.checkBoxReplaceCharacters_CheckedChanged);

            // labelReplaceTextNote
            this.labelReplaceTextNote.AutoSize = true;
            this.labelReplaceTextNote.ForeColor = FR.W();
            this.labelReplaceTextNote.Location = new System.Drawing.Point(20, 420);
            this.labelReplaceTextNote.Margin = new Padding(20, 0, 3, 0);
            this.labelReplaceTextNote.Name = VG.W(10117);
            this.labelReplaceTextNote.Size = new System.Drawing.Size(404, 25);
            this.labelReplaceTextNote.TabIndex = 15;
            this.labelReplaceTextNote.Text = VG.W(46910);
            this.labelReplaceTextNote.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.labelReplaceTextNote.Visible = false;

            // labelReplaceCharactersNote
            this.labelReplaceCharactersNote.AutoSize = true;
            this.labelReplaceCharactersNote.ForeColor = FR.W();
            this.labelReplaceCharactersNote.Location = new System.Drawing.Point(20, 550);
            this.labelReplaceCharactersNote.Margin = new Padding(20, 5, 5, 5);
            this.labelReplaceCharactersNote.Name = VG.W(764);
            this.labelReplaceCharactersNote.Size = new System.Drawing.Size(459, 25);
            this.labelReplaceCharactersNote.TabIndex = 16;
            this.labelReplaceCharactersNote.Text = VG.W(46995);
            this.labelReplaceCharactersNote.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.labelReplaceCharactersNote.Visible = false;

            // checkBoxRemoveLineBreaks
            this.checkBoxRemoveLineBreaks.AutoSize = true;
            this.checkBoxRemoveLineBreaks.Location = new System.Drawing.Point(10, 10);
            this.checkBoxRemoveLineBreaks.Margin = new Padding(10);
            this.checkBoxRemoveLineBreaks.Name = VG.W(47090);
            this.checkBoxRemoveLineBreaks.Size = new System.Drawing.Size(262, 29);
            this.checkBoxRemoveLineBreaks.TabIndex = 17;
            this.checkBoxRemoveLineBreaks.Text = VG.W(47155);
            this.checkBoxRemoveLineBreaks.UseVisualStyleBackColor = true;

            // checkBoxTrim
            this.checkBoxTrim.AutoSize = true;
            this.checkBoxTrim.Location = new System.Drawing.Point(10, 682);
            this.checkBoxTrim.Margin = new Padding(10);
            this.checkBoxTrim.Name = VG.W(47200);
            this.checkBoxTrim.Size = new System.Drawing.Size(574, 29);
            this.checkBoxTrim.TabIndex = 18;
            this.checkBoxTrim.Text = VG.W(47229);
            this.checkBoxTrim.UseVisualStyleBackColor = true;

            // labelHelp
            this.labelHelp.AutoSize = true;
            this.labelHelp.BackColor = System.Drawing.Color.Transparent;
            this.labelHelp.Dock = DockStyle.Fill;
            this.labelHelp.ForeColor = FR.W();
            this.labelHelp.Location = new System.Drawing.Point(607, 7);
            this.labelHelp.Margin = new Padding(7);
            this.labelHelp.Name = VG.W(744);
            this.labelHelp.Padding = new Padding(15);
            this.labelHelp.Size = new System.Drawing.Size(336, 155);
            this.labelHelp.TabIndex = 258;
            this.labelHelp.Text = VG.W(47344);

            // checkBoxHtmlToText
            this.checkBoxHtmlToText.AutoSize = true;
            this.checkBoxHtmlToText.Location = new System.Drawing.Point(10, 731);
            this.checkBoxHtmlToText.Margin = new Padding(10);
            this.checkBoxHtmlToText.Name = VG.W(47602);
            this.checkBoxHtmlToText.Size = new System.Drawing.Size(300, 29);
            this.checkBoxHtmlToText.TabIndex = 259;
            this.checkBoxHtmlToText.Text = VG.W(47675);
            this.checkBoxHtmlToText.UseVisualStyleBackColor = true;

            // pictureBoxHelp
            this.pictureBoxHelp.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxHelp.Dock = DockStyle.Fill;
            this.pictureBoxHelp.Image = NB.filtering_and_replacing;
            this.pictureBoxHelp.Location = new System.Drawing.Point(603, 172);
            this.pictureBoxHelp.Name = VG.W(19582);
            this.pictureBoxHelp.Size = new System.Drawing.Size(344, 230);
            this.pictureBoxHelp.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBoxHelp.TabIndex = 260;
            this.pictureBoxHelp.TabStop = false;

            // linkLabelHelp
            this.linkLabelHelp.AutoSize = true;
            this.linkLabelHelp.BackColor = System.Drawing.Color.Transparent;
            this.linkLabelHelp.Dock = DockStyle.Fill;
            this.linkLabelHelp.Location = new System.Drawing.Point(603, 405);
            this.linkLabelHelp.Name = VG.W(42536);
            this.linkLabelHelp.Size = new System.Drawing.Size(344, 371);
            this.linkLabelHelp.TabIndex = 261;
            this.linkLabelHelp.TabStop = true;
            this.linkLabelHelp.Text = VG.W(41836);
            this.linkLabelHelp.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabelHelp_LinkClicked);

            // tableLayoutPanelMain
            this.tableLayoutPanelMain.AutoSize = true;
            this.tableLayoutPanelMain.ColumnCount = 2;
            this.tableLayoutPanelMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanelMain.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 350F));
            this.tableLayoutPanelMain.Controls.Add(this.linkLabelHelp, 1, 2);
            this.tableLayoutPanelMain.Controls.Add(this.pictureBoxHelp, 1, 1);
            this.tableLayoutPanelMain.Controls.Add(this.labelHelp, 1, 0);
            this.tableLayoutPanelMain.Controls.Add(this.flowLayoutPanelOptions, 0, 0);
            this.tableLayoutPanelMain.Dock = DockStyle.Fill;
            this.tableLayoutPanelMain.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelMain.Name = VG.W(579);
            this.tableLayoutPanelMain.RowCount = 3;
            this.tableLayoutPanelMain.RowStyles.Add(new RowStyle());
            this.tableLayoutPanelMain.RowStyles.Add(new RowStyle());
            this.tableLayoutPanelMain.RowStyles.Add(new RowStyle());
            this.tableLayoutPanelMain.Size = new System.Drawing.Size(950, 776);
            this.tableLayoutPanelMain.TabIndex = 262;

            // flowLayoutPanelOptions
            this.flowLayoutPanelOptions.AutoSize = true;
            this.flowLayoutPanelOptions.Controls.Add(this.checkBoxRemoveLineBreaks);
            this.flowLayoutPanelOptions.Controls.Add(this.checkBoxRemoveBlankLines);
            this.flowLayoutPanelOptions.Controls.Add(this.checkBoxUppercase);
            this.flowLayoutPanelOptions.Controls.Add(this.checkBoxLowercase);
            this.flowLayoutPanelOptions.Controls.Add(this.checkBoxReplaceText);
            this.flowLayoutPanelOptions.Controls.Add(this.textBoxReplaceText);
            this.flowLayoutPanelOptions.Controls.Add(this.checkBoxWildcard);
            this.flowLayoutPanelOptions.Controls.Add(this.labelReplaceWith);
            this.flowLayoutPanelOptions.Controls.Add(this.textBoxReplaceWith);
            this.flowLayoutPanelOptions.Controls.Add(this.labelReplaceTextNote);
            this.flowLayoutPanelOptions.Controls.Add(this.checkBoxReplaceCharacters);
            this.flowLayoutPanelOptions.Controls.Add(this.textBoxCharacters);
            this.flowLayoutPanelOptions.Controls.Add(this.labelReplaceCharactersNote);
            this.flowLayoutPanelOptions.Controls.Add(this.labelReplaceCharactersWith);
            this.flowLayoutPanelOptions.Controls.Add(this.textBoxReplaceCharactersWith);
            this.flowLayoutPanelOptions.Controls.Add(this.checkBoxTrim);
            this.flowLayoutPanelOptions.Controls.Add(this.checkBoxHtmlToText);
            this.flowLayoutPanelOptions.Dock = DockStyle.Fill;
            this.flowLayoutPanelOptions.FlowDirection = FlowDirection.TopDown;
            this.flowLayoutPanelOptions.Location = new System.Drawing.Point(3, 3);
            this.flowLayoutPanelOptions.Name = VG.W(3491);
            this.tableLayoutPanelMain.SetRowSpan(this.flowLayoutPanelOptions, 3);
            this.flowLayoutPanelOptions.Size = new System.Drawing.Size(594, 770);
            this.flowLayoutPanelOptions.TabIndex = 0;
            this.flowLayoutPanelOptions.WrapContents = false;

            // FilteringAndReplacingControl
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.AutoScroll = true;
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.tableLayoutPanelMain);
            this.Name = VG.W(47728);
            this.Size = new System.Drawing.Size(950, 776);

            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHelp)).EndInit();
            this.tableLayoutPanelMain.ResumeLayout(false);
            this.tableLayoutPanelMain.PerformLayout();
            this.flowLayoutPanelOptions.ResumeLayout(false);
            this.flowLayoutPanelOptions.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
