using System;
using System.Windows.Forms;

namespace A
{
    partial class WildcardExpressionControl
    {
        private System.ComponentModel.IContainer components;
        private LinkLabel linkLabelCreateEmail;
        private LinkLabel linkLabelEditEmail;
        private PictureBox pictureBoxHelp;
        private Label labelHelp;
        private TextBox textBoxExpression;
        private CheckBox checkBoxMultipleValues;
        private TableLayoutPanel tableLayoutPanelMain;
        private TableLayoutPanel tableLayoutPanelHelp;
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
            this.linkLabelCreateEmail = new LinkLabel();
            this.linkLabelEditEmail = new LinkLabel();
            this.pictureBoxHelp = new PictureBox();
            this.labelHelp = new Label();
            this.textBoxExpression = new TextBox();
            this.checkBoxMultipleValues = new CheckBox();
            this.tableLayoutPanelMain = new TableLayoutPanel();
            this.tableLayoutPanelHelp = new TableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHelp)).BeginInit();
            this.tableLayoutPanelMain.SuspendLayout();
            this.tableLayoutPanelHelp.SuspendLayout();
            this.SuspendLayout();

            // linkLabelCreateEmail
            this.linkLabelCreateEmail.AutoSize = true;
            this.linkLabelCreateEmail.BackColor = System.Drawing.Color.Transparent;
            this.linkLabelCreateEmail.Location = new System.Drawing.Point(5, 255);
            this.linkLabelCreateEmail.Margin = new Padding(5);
            this.linkLabelCreateEmail.Name = "W";
            this.linkLabelCreateEmail.Size = new System.Drawing.Size(318, 50);
            this.linkLabelCreateEmail.TabIndex = 261;
            this.linkLabelCreateEmail.TabStop = true;
            this.linkLabelCreateEmail.Text = "Click the \"create news email\" or \"create new digest email\" hyperlink that is next to each news secition.";
            this.linkLabelCreateEmail.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabelCreateEmail_LinkClicked);

            // linkLabelEditEmail
            this.linkLabelEditEmail.AutoSize = true;
            this.linkLabelEditEmail.BackColor = System.Drawing.Color.Transparent;
            this.linkLabelEditEmail.Location = new System.Drawing.Point(3, 225);
            this.linkLabelEditEmail.Name = "Y";
            this.linkLabelEditEmail.Size = new System.Drawing.Size(313, 25);
            this.linkLabelEditEmail.TabIndex = 258;
            this.linkLabelEditEmail.TabStop = true;
            this.linkLabelEditEmail.Text = "Click the last \"Edit News or Digest Email\"";
            this.linkLabelEditEmail.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabelEditEmail_LinkClicked);

            // pictureBoxHelp
            this.pictureBoxHelp.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxHelp.Image = NB.help_expressions;
            this.pictureBoxHelp.Location = new System.Drawing.Point(5, 90);
            this.pictureBoxHelp.Margin = new Padding(5);
            this.pictureBoxHelp.Name = "B";
            this.pictureBoxHelp.Size = new System.Drawing.Size(400, 130);
            this.pictureBoxHelp.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBoxHelp.TabIndex = 260;
            this.pictureBoxHelp.TabStop = false;

            // labelHelp
            this.labelHelp.BackColor = System.Drawing.Color.Transparent;
            this.labelHelp.ForeColor = FR.W();
            this.labelHelp.Location = new System.Drawing.Point(5, 5);
            this.labelHelp.Margin = new Padding(5);
            this.labelHelp.Name = "S";
            this.labelHelp.Size = new System.Drawing.Size(400, 75);
            this.labelHelp.TabIndex = 259;
            this.labelHelp.Text = "An example of how the Expression field is used for parsing an email that contains multiple records. In this case each record is a new and digest story that is separated by a horizontal line and contains several fields such as Title, Category, Deadlines and Content.  There is NO need to keep adding new expression fields and keeping track of them.  Simply put  {0} for a new story, and put {1} for the body of a story and the last {2}  is the horizontal line that separates the records.";
            this.labelHelp.Click += new EventHandler(this.labelHelp_Click);

            // textBoxExpression
            this.textBoxExpression.AcceptsReturn = true;
            this.textBoxExpression.AcceptsTab = true;
            this.textBoxExpression.Dock = DockStyle.Fill;
            this.textBoxExpression.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxExpression.Location = new System.Drawing.Point(3, 3);
            this.textBoxExpression.Multiline = true;
            this.textBoxExpression.Name = "D";
            this.textBoxExpression.ScrollBars = ScrollBars.Both;
            this.textBoxExpression.Size = new System.Drawing.Size(1049, 679);
            this.textBoxExpression.TabIndex = 263;
            this.textBoxExpression.WordWrap = false;

            // checkBoxMultipleValues
            this.checkBoxMultipleValues.AutoSize = true;
            this.checkBoxMultipleValues.Dock = DockStyle.Fill;
            this.checkBoxMultipleValues.Location = new System.Drawing.Point(3, 688);
            this.checkBoxMultipleValues.Name = "J";
            this.checkBoxMultipleValues.Size = new System.Drawing.Size(400, 25);
            this.checkBoxMultipleValues.TabIndex = 264;
            this.checkBoxMultipleValues.Text = "Please check this if the format is separated by emails (very rare)";
            this.checkBoxMultipleValues.UseVisualStyleBackColor = true;

            // tableLayoutPanelMain
            this.tableLayoutPanelMain.AutoSize = true;
            this.tableLayoutPanelMain.ColumnCount = 2;
            this.tableLayoutPanelMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanelMain.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 430F));
            this.tableLayoutPanelMain.Controls.Add(this.tableLayoutPanelHelp, 1, 0);
            this.tableLayoutPanelMain.Controls.Add(this.textBoxExpression, 0, 0);
            this.tableLayoutPanelMain.Controls.Add(this.checkBoxMultipleValues, 0, 1);
            this.tableLayoutPanelMain.Dock = DockStyle.Fill;
            this.tableLayoutPanelMain.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelMain.Name = "E";
            this.tableLayoutPanelMain.RowCount = 2;
            this.tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanelMain.RowStyles.Add(new RowStyle());
            this.tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanelMain.Size = new System.Drawing.Size(1485, 720);
            this.tableLayoutPanelMain.TabIndex = 264;

            // tableLayoutPanelHelp
            this.tableLayoutPanelHelp.AutoScroll = true;
            this.tableLayoutPanelHelp.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelHelp.ColumnCount = 1;
            this.tableLayoutPanelHelp.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanelHelp.Controls.Add(this.linkLabelCreateEmail, 0, 3);
            this.tableLayoutPanelHelp.Controls.Add(this.linkLabelEditEmail, 0, 2);
            this.tableLayoutPanelHelp.Controls.Add(this.pictureBoxHelp, 0, 1);
            this.tableLayoutPanelHelp.Controls.Add(this.labelHelp, 0, 0);
            this.tableLayoutPanelHelp.Dock = DockStyle.Fill;
            this.tableLayoutPanelHelp.Location = new System.Drawing.Point(1058, 3);
            this.tableLayoutPanelHelp.Name = "T";
            this.tableLayoutPanelHelp.RowCount = 4;
            this.tableLayoutPanelMain.SetRowSpan(this.tableLayoutPanelHelp, 2);
            this.tableLayoutPanelHelp.RowStyles.Add(new RowStyle());
            this.tableLayoutPanelHelp.RowStyles.Add(new RowStyle());
            this.tableLayoutPanelHelp.RowStyles.Add(new RowStyle());
            this.tableLayoutPanelHelp.RowStyles.Add(new RowStyle());
            this.tableLayoutPanelHelp.Size = new System.Drawing.Size(400, 714);
            this.tableLayoutPanelHelp.TabIndex = 262;

            // WildcardExpressionControl
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.tableLayoutPanelMain);
            this.Name = "K";
            this.Size = new System.Drawing.Size(1485, 720);

            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHelp)).EndInit();
            this.tableLayoutPanelMain.ResumeLayout(false);
            this.tableLayoutPanelMain.PerformLayout();
            this.tableLayoutPanelHelp.ResumeLayout(false);
            this.tableLayoutPanelHelp.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
