using System;
using System.Text;
using System.Windows.Forms;
using System.Drawing;

namespace UIForms
{
    partial class FormSettingFieldRegExp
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
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

		#region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSettingFieldRegExp));
            textBoxRegularExpression = new TextBox();
            tableLayoutPanelAll = new TableLayoutPanel();
            tableLayoutPanelMore = new TableLayoutPanel();
            linkLabelTesterWebsite = new LinkLabel();
            labelExample = new Label();
            linkLabelHelpJetBrains = new LinkLabel();
            pictureBoxExample2b = new PictureBox();
            pictureBoxExample2a = new PictureBox();
            labelRegularExpression = new Label();
            checkBoxMultipleOccurences = new CheckBox();
            tableLayoutPanelAll.SuspendLayout();
            tableLayoutPanelMore.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBoxExample2b).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBoxExample2a).BeginInit();
            SuspendLayout();
            // 
            // textBoxRegularExpression
            // 
            textBoxRegularExpression.AcceptsReturn = true;
            textBoxRegularExpression.AcceptsTab = true;
            textBoxRegularExpression.Dock = DockStyle.Fill;
            textBoxRegularExpression.Font = new Font("Lucida Console", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            textBoxRegularExpression.Location = new Point(3, 3);
            textBoxRegularExpression.Multiline = true;
            textBoxRegularExpression.Name = "textBoxRegularExpression";
            textBoxRegularExpression.ScrollBars = ScrollBars.Both;
            textBoxRegularExpression.Size = new Size(870, 762);
            textBoxRegularExpression.TabIndex = 224;
            textBoxRegularExpression.WordWrap = false;
            // 
            // tableLayoutPanelAll
            // 
            tableLayoutPanelAll.AutoSize = true;
            tableLayoutPanelAll.ColumnCount = 2;
            tableLayoutPanelAll.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanelAll.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 430F));
            tableLayoutPanelAll.Controls.Add(tableLayoutPanelMore, 1, 0);
            tableLayoutPanelAll.Controls.Add(checkBoxMultipleOccurences, 0, 1);
            tableLayoutPanelAll.Controls.Add(textBoxRegularExpression, 0, 0);
            tableLayoutPanelAll.Dock = DockStyle.Fill;
            tableLayoutPanelAll.Location = new Point(0, 0);
            tableLayoutPanelAll.Name = "tableLayoutPanelAll";
            tableLayoutPanelAll.RowCount = 2;
            tableLayoutPanelAll.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanelAll.RowStyles.Add(new RowStyle());
            tableLayoutPanelAll.Size = new Size(1306, 803);
            tableLayoutPanelAll.TabIndex = 225;
            // 
            // tableLayoutPanelMore
            // 
            tableLayoutPanelMore.AutoScroll = true;
            tableLayoutPanelMore.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tableLayoutPanelMore.ColumnCount = 1;
            tableLayoutPanelMore.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanelMore.Controls.Add(linkLabelTesterWebsite, 0, 5);
            tableLayoutPanelMore.Controls.Add(labelExample, 0, 3);
            tableLayoutPanelMore.Controls.Add(linkLabelHelpJetBrains, 0, 4);
            tableLayoutPanelMore.Controls.Add(pictureBoxExample2b, 0, 2);
            tableLayoutPanelMore.Controls.Add(pictureBoxExample2a, 0, 1);
            tableLayoutPanelMore.Controls.Add(labelRegularExpression, 0, 0);
            tableLayoutPanelMore.Dock = DockStyle.Fill;
            tableLayoutPanelMore.Location = new Point(879, 3);
            tableLayoutPanelMore.Name = "tableLayoutPanelMore";
            tableLayoutPanelMore.RowCount = 6;
            tableLayoutPanelAll.SetRowSpan(tableLayoutPanelMore, 2);
            tableLayoutPanelMore.RowStyles.Add(new RowStyle());
            tableLayoutPanelMore.RowStyles.Add(new RowStyle());
            tableLayoutPanelMore.RowStyles.Add(new RowStyle());
            tableLayoutPanelMore.RowStyles.Add(new RowStyle());
            tableLayoutPanelMore.RowStyles.Add(new RowStyle());
            tableLayoutPanelMore.RowStyles.Add(new RowStyle());
            tableLayoutPanelMore.Size = new Size(424, 797);
            tableLayoutPanelMore.TabIndex = 267;
            // 
            // linkLabelTesterWebsite
            // 
            linkLabelTesterWebsite.AutoSize = true;
            linkLabelTesterWebsite.Cursor = Cursors.Hand;
            linkLabelTesterWebsite.Location = new Point(5, 515);
            linkLabelTesterWebsite.Margin = new Padding(5);
            linkLabelTesterWebsite.Name = "linkLabelTesterWebsite";
            linkLabelTesterWebsite.Size = new Size(398, 25);
            linkLabelTesterWebsite.TabIndex = 262;
            linkLabelTesterWebsite.TabStop = true;
            linkLabelTesterWebsite.Text = ".NET Regular Expression Tester Website";
            linkLabelTesterWebsite.LinkClicked += linkLabelTesterWebsite_LinkClicked;
            // 
            // labelExample
            // 
            labelExample.AutoSize = true;
            labelExample.Cursor = Cursors.Hand;
            labelExample.ForeColor = SystemColors.GrayText;
            labelExample.Location = new Point(5, 420);
            labelExample.Margin = new Padding(5);
            labelExample.Name = "labelExample";
            labelExample.Size = new Size(375, 50);
            labelExample.TabIndex = 263;
            labelExample.Text = "The examples above show an expression and its match";
            // 
            // linkLabelHelpJetBrains
            // 
            linkLabelHelpJetBrains.AutoSize = true;
            linkLabelHelpJetBrains.Cursor = Cursors.Hand;
            linkLabelHelpJetBrains.Location = new Point(5, 480);
            linkLabelHelpJetBrains.Margin = new Padding(5);
            linkLabelHelpJetBrains.Name = "linkLabelHelpJetBrains";
            linkLabelHelpJetBrains.Size = new Size(313, 25);
            linkLabelHelpJetBrains.TabIndex = 259;
            linkLabelHelpJetBrains.TabStop = true;
            linkLabelHelpJetBrains.Text = "Help: How To Create A JetBrains Password";
            linkLabelHelpJetBrains.LinkClicked += linkLabelHelpJetBrains_LinkClicked;
            // 
            // pictureBoxExample2b
            // 
            pictureBoxExample2b.Cursor = Cursors.Hand;
            pictureBoxExample2b.Dock = DockStyle.Fill;
            pictureBoxExample2b.Image = global::EmailParser.Properties.Resources.help_regular_expressions_2;
            pictureBoxExample2b.Location = new Point(5, 270);
            pictureBoxExample2b.Margin = new Padding(5);
            pictureBoxExample2b.Name = "pictureBoxExample2b";
            pictureBoxExample2b.Size = new Size(414, 140);
            pictureBoxExample2b.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBoxExample2b.TabIndex = 264;
            pictureBoxExample2b.TabStop = false;
            // 
            // pictureBoxExample2a
            // 
            pictureBoxExample2a.Cursor = Cursors.Hand;
            pictureBoxExample2a.Dock = DockStyle.Fill;
            pictureBoxExample2a.Image = global::EmailParser.Properties.Resources.help_regular_expressions_1;
            pictureBoxExample2a.Location = new Point(5, 140);
            pictureBoxExample2a.Margin = new Padding(5);
            pictureBoxExample2a.Name = "pictureBoxExample2a";
            pictureBoxExample2a.Size = new Size(414, 120);
            pictureBoxExample2a.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBoxExample2a.TabIndex = 261;
            pictureBoxExample2a.TabStop = false;
            // 
            // labelRegularExpression
            // 
            labelRegularExpression.AutoSize = true;
            labelRegularExpression.ForeColor = SystemColors.GrayText;
            labelRegularExpression.Location = new Point(5, 5);
            labelRegularExpression.Margin = new Padding(5);
            labelRegularExpression.Name = "labelRegularExpression";
            labelRegularExpression.Size = new Size(414, 125);
            labelRegularExpression.TabIndex = 266;
            labelRegularExpression.Text = resources.GetString("labelRegularExpression.Text");
            // 
            // checkBoxMultipleOccurences
            // 
            checkBoxMultipleOccurences.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            checkBoxMultipleOccurences.AutoSize = true;
            checkBoxMultipleOccurences.Location = new Point(3, 771);
            checkBoxMultipleOccurences.Name = "checkBoxMultipleOccurences";
            checkBoxMultipleOccurences.Size = new Size(382, 29);
            checkBoxMultipleOccurences.TabIndex = 266;
            checkBoxMultipleOccurences.Text = "Daily Parsing: Select match priority (whether to parse all matches or the first one only)";
            checkBoxMultipleOccurences.UseVisualStyleBackColor = true;
            // 
            // FormSettingFieldRegExp
            // 
            AutoScaleDimensions = new SizeF(12F, 25F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSize = true;
            Controls.Add(tableLayoutPanelAll);
            Name = "FormSettingFieldRegExp";
            Size = new Size(1306, 803);
            tableLayoutPanelAll.ResumeLayout(false);
            tableLayoutPanelAll.PerformLayout();
            tableLayoutPanelMore.ResumeLayout(false);
            tableLayoutPanelMore.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBoxExample2b).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBoxExample2a).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

		#endregion

        private TextBox textBoxRegularExpression;
        private TableLayoutPanel tableLayoutPanelAll;
        private LinkLabel linkLabelTesterWebsite;
        private Label labelExample;
        private LinkLabel linkLabelHelpJetBrains;
        private PictureBox pictureBoxExample2b;
        private PictureBox pictureBoxExample2a;
        private TableLayoutPanel tableLayoutPanelMore;
        private Label labelRegularExpression;
        private CheckBox checkBoxMultipleOccurences;
    }
}
