using System;
using System.Windows.Forms;
using System.Drawing;

namespace UIForms
{
    partial class FormSettingFieldScript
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
            linkLabelHelpScripting = new LinkLabel();
            linkLabelScriptTesterWebsite = new LinkLabel();
            buttonTestOutput = new Button();
            textEditorControlRegularExpression = new ICSharpCode.TextEditor.TextEditorControl();
            tableLayoutPanelAll = new TableLayoutPanel();
            flowLayoutPanelMoreInfo = new FlowLayoutPanel();
            linkLabelHelpGetJetBrainsPassword = new LinkLabel();
            tableLayoutPanelAll.SuspendLayout();
            flowLayoutPanelMoreInfo.SuspendLayout();
            SuspendLayout();
            // 
            // textEditorControlRegularExpression
            // 
            textEditorControlRegularExpression.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            textEditorControlRegularExpression.BorderStyle = BorderStyle.FixedSingle;
            tableLayoutPanelAll.SetColumnSpan(textEditorControlRegularExpression, 2);
            textEditorControlRegularExpression.Dock = DockStyle.Fill;
            textEditorControlRegularExpression.Font = new Font("Lucida Console", 10F);
            textEditorControlRegularExpression.IsReadOnly = false;
            textEditorControlRegularExpression.Location = new Point(3, 3);
            textEditorControlRegularExpression.Name = "textEditorControlRegularExpression";
            textEditorControlRegularExpression.Size = new Size(890, 600);
            textEditorControlRegularExpression.TabIndex = 79;
            // 
            // tableLayoutPanelAll
            // 
            tableLayoutPanelAll.AutoSize = true;
            tableLayoutPanelAll.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tableLayoutPanelAll.ColumnCount = 2;
            tableLayoutPanelAll.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanelAll.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanelAll.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            tableLayoutPanelAll.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            tableLayoutPanelAll.Controls.Add(textEditorControlRegularExpression, 0, 0);
            tableLayoutPanelAll.Controls.Add(buttonTestOutput, 0, 1);
            tableLayoutPanelAll.Controls.Add(flowLayoutPanelMoreInfo, 1, 1);
            tableLayoutPanelAll.Dock = DockStyle.Fill;
            tableLayoutPanelAll.Location = new Point(0, 0);
            tableLayoutPanelAll.Name = "tableLayoutPanelAll";
            tableLayoutPanelAll.RowCount = 2;
            tableLayoutPanelAll.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanelAll.RowStyles.Add(new RowStyle());
            tableLayoutPanelAll.Size = new Size(896, 717);
            tableLayoutPanelAll.TabIndex = 83;
            tableLayoutPanelAll.Paint += tableLayoutPanelAll_Paint;
            // 
            // flowLayoutPanelMoreInfo
            // 
            flowLayoutPanelMoreInfo.AutoSize = true;
            flowLayoutPanelMoreInfo.Controls.Add(linkLabelHelpScripting);
            flowLayoutPanelMoreInfo.Controls.Add(linkLabelHelpGetJetBrainsPassword);
            flowLayoutPanelMoreInfo.Controls.Add(linkLabelScriptTesterWebsite);
            flowLayoutPanelMoreInfo.Dock = DockStyle.Fill;
            flowLayoutPanelMoreInfo.FlowDirection = FlowDirection.TopDown;
            flowLayoutPanelMoreInfo.Location = new Point(369, 609);
            flowLayoutPanelMoreInfo.Name = "flowLayoutPanelMoreInfo";
            flowLayoutPanelMoreInfo.Size = new Size(524, 105);
            flowLayoutPanelMoreInfo.TabIndex = 83;
            // 
            // linkLabelHelpGetJetBrainsPassword
            // 
            linkLabelHelpGetJetBrainsPassword.AutoSize = true;
            linkLabelHelpGetJetBrainsPassword.Dock = DockStyle.Fill;
            linkLabelHelpGetJetBrainsPassword.Location = new Point(5, 40);
            linkLabelHelpGetJetBrainsPassword.Margin = new Padding(5);
            linkLabelHelpGetJetBrainsPassword.Name = "linkLabelHelpGetJetBrainsPassword";
            linkLabelHelpGetJetBrainsPassword.Size = new Size(514, 25);
            linkLabelHelpGetJetBrainsPassword.TabIndex = 84;
            linkLabelHelpGetJetBrainsPassword.TabStop = true;
            linkLabelHelpGetJetBrainsPassword.Text = "Help: How To Create A JetBrains Password";
            linkLabelHelpGetJetBrainsPassword.LinkClicked += linkLabelHelpGetJetBrainsPassword_LinkClicked;
            // 
            // linkLabelHelpScripting
            // 
            linkLabelHelpScripting.AutoSize = true;
            linkLabelHelpScripting.Location = new Point(5, 5);
            linkLabelHelpScripting.Margin = new Padding(5);
            linkLabelHelpScripting.Name = "linkLabelHelpScripting";
            linkLabelHelpScripting.Size = new Size(372, 25);
            linkLabelHelpScripting.TabIndex = 82;
            linkLabelHelpScripting.TabStop = true;
            linkLabelHelpScripting.Text = "Help: How To Write 'Field Script' Python Scripts";
            linkLabelHelpScripting.LinkClicked += linkLabelHelpScripting_LinkClicked;
            // 
            // linkLabelScriptTesterWebsite
            // 
            linkLabelScriptTesterWebsite.AutoSize = true;
            linkLabelScriptTesterWebsite.Location = new Point(5, 75);
            linkLabelScriptTesterWebsite.Margin = new Padding(5);
            linkLabelScriptTesterWebsite.Name = "linkLabelScriptTesterWebsite";
            linkLabelScriptTesterWebsite.Size = new Size(514, 25);
            linkLabelScriptTesterWebsite.TabIndex = 81;
            linkLabelScriptTesterWebsite.TabStop = true;
            linkLabelScriptTesterWebsite.Text = "Regular Expression Tester Website";
            linkLabelScriptTesterWebsite.LinkClicked += linkLabelScriptTesterWebsite_LinkClicked;
            // 
            // buttonTestOutput
            // 
            buttonTestOutput.AutoSize = true;
            buttonTestOutput.ImageAlign = ContentAlignment.MiddleLeft;
            buttonTestOutput.Location = new Point(5, 611);
            buttonTestOutput.Margin = new Padding(5);
            buttonTestOutput.Name = "buttonTestOutput";
            buttonTestOutput.Padding = new Padding(10);
            buttonTestOutput.Size = new Size(356, 55);
            buttonTestOutput.TabIndex = 80;
            buttonTestOutput.Text = "Open Automation Script &Test Window";
            buttonTestOutput.TextAlign = ContentAlignment.MiddleRight;
            buttonTestOutput.UseVisualStyleBackColor = true;
            buttonTestOutput.Click += buttonTestOutput_Click;
            // 
            // FormSettingFieldScript
            // 
            AutoScaleMode = AutoScaleMode.Inherit;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            Controls.Add(tableLayoutPanelAll);
            Name = "FormSettingFieldScript";
            Size = new Size(896, 717);
            tableLayoutPanelAll.ResumeLayout(false);
            tableLayoutPanelAll.PerformLayout();
            flowLayoutPanelMoreInfo.ResumeLayout(false);
            flowLayoutPanelMoreInfo.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

		#endregion

        private Button buttonTestOutput;
        private ICSharpCode.TextEditor.TextEditorControl textEditorControlRegularExpression;
        private TableLayoutPanel tableLayoutPanelAll;
        private FlowLayoutPanel flowLayoutPanelMoreInfo;
        private LinkLabel linkLabelHelpScripting;
        private LinkLabel linkLabelHelpGetJetBrainsPassword;
        private LinkLabel linkLabelScriptTesterWebsite;
    }
}
