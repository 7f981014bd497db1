using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Drawing;

namespace UIForms
{
    partial class FormScriptMaker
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
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormScriptMaker));
            contextMenuStrip = new ContextMenuStrip(components);
            copyToolStripMenuItem = new ToolStripMenuItem();
            cutToolStripMenuItem = new ToolStripMenuItem();
            pasteToolStripMenuItem = new ToolStripMenuItem();
            deleteToolStripMenuItem = new ToolStripMenuItem();
            toolStripSeparator = new ToolStripSeparator();
            selectAllToolStripMenuItem = new ToolStripMenuItem();
            tableLayoutPanelMore = new TableLayoutPanel();
            buttonOk = new Button();
            flowLayoutPanelMoreInfo = new FlowLayoutPanel();
            linkLabelHelpScripting = new LinkLabel();
            linkLabelHelpGetJetBrainsPassword = new LinkLabel();
            flowLayoutPanelButtons = new FlowLayoutPanel();
            buttonCancel = new Button();
            buttonTestOutput = new Button();
            textEditorControlMain = new ICSharpCode.TextEditor.TextEditorControl();
            tableLayoutPanelAll = new TableLayoutPanel();
            contextMenuStrip.SuspendLayout();
            tableLayoutPanelMore.SuspendLayout();
            flowLayoutPanelMoreInfo.SuspendLayout();
            flowLayoutPanelButtons.SuspendLayout();
            tableLayoutPanelAll.SuspendLayout();
            SuspendLayout();
            // 
            // contextMenuStrip
            // 
            contextMenuStrip.ImageScalingSize = new Size(32, 32);
            contextMenuStrip.Items.AddRange(new ToolStripItem[] { selectAllToolStripMenuItem, toolStripSeparator, cutToolStripMenuItem, copyToolStripMenuItem, pasteToolStripMenuItem, deleteToolStripMenuItem });
            contextMenuStrip.Name = "ContextMenuStrip";
            contextMenuStrip.Size = new Size(199, 200);
            // 
            // copyToolStripMenuItem
            // 
            copyToolStripMenuItem.Image = global::EmailParser.Properties.Resources.copy;
            copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            copyToolStripMenuItem.Size = new Size(198, 38);
            copyToolStripMenuItem.Text = "Copy";
            copyToolStripMenuItem.Click += copyToolStripMenuItem_Click;
            // 
            // cutToolStripMenuItem
            // 
            cutToolStripMenuItem.Image = global::EmailParser.Properties.Resources.cut;
            cutToolStripMenuItem.Name = "cutToolStripMenuItem";
            cutToolStripMenuItem.Size = new Size(198, 38);
            cutToolStripMenuItem.Text = "Cut";
            cutToolStripMenuItem.Click += cutToolStripMenuItem_Click;
            // 
            // pasteToolStripMenuItem
            // 
            pasteToolStripMenuItem.Image = global::EmailParser.Properties.Resources.paste;
            pasteToolStripMenuItem.Name = "pasteToolStripMenuItem";
            pasteToolStripMenuItem.Size = new Size(198, 38);
            pasteToolStripMenuItem.Text = "Paste";
            pasteToolStripMenuItem.Click += pasteToolStripMenuItem_Click;
            // 
            // deleteToolStripMenuItem
            // 
            deleteToolStripMenuItem.Image = global::EmailParser.Properties.Resources.delete;
            deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            deleteToolStripMenuItem.Size = new Size(198, 38);
            deleteToolStripMenuItem.Text = "Delete";
            deleteToolStripMenuItem.Click += deleteToolStripMenuItem_Click;
            // 
            // toolStripSeparator
            // 
            toolStripSeparator.Name = "toolStripSeparator";
            toolStripSeparator.Size = new Size(195, 6);
            // 
            // selectAllToolStripMenuItem
            // 
            selectAllToolStripMenuItem.Image = global::EmailParser.Properties.Resources.selectall;
            selectAllToolStripMenuItem.Name = "selectAllToolStripMenuItem";
            selectAllToolStripMenuItem.ShowShortcutKeys = false;
            selectAllToolStripMenuItem.Size = new Size(198, 38);
            selectAllToolStripMenuItem.Text = "Select All";
            selectAllToolStripMenuItem.Click += selectAllToolStripMenuItem_Click;
            // 
            // tableLayoutPanelMore
            // 
            tableLayoutPanelMore.AutoSize = true;
            tableLayoutPanelMore.ColumnCount = 3;
            tableLayoutPanelMore.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanelMore.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanelMore.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanelMore.Controls.Add(buttonTestOutput, 0, 0);
            tableLayoutPanelMore.Controls.Add(flowLayoutPanelMoreInfo, 1, 0);
            tableLayoutPanelMore.Controls.Add(flowLayoutPanelButtons, 2, 0);
            tableLayoutPanelMore.Dock = DockStyle.Fill;
            tableLayoutPanelMore.Location = new Point(3, 645);
            tableLayoutPanelMore.Name = "tableLayoutPanelMore";
            tableLayoutPanelMore.RowCount = 1;
            tableLayoutPanelMore.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanelMore.Size = new Size(1200, 76);
            tableLayoutPanelMore.TabIndex = 4;
            // 
            // buttonOk
            // 
            buttonOk.Anchor = AnchorStyles.Right;
            buttonOk.AutoSize = true;
            buttonOk.Location = new Point(280, 3);
            buttonOk.Name = "buttonOk";
            buttonOk.Padding = new Padding(10);
            buttonOk.Size = new Size(190, 55);
            buttonOk.TabIndex = 3;
            buttonOk.Text = "Save";
            buttonOk.TextImageRelation = TextImageRelation.ImageBeforeText;
            buttonOk.UseVisualStyleBackColor = true;
            buttonOk.Click += buttonOk_Click;
            // 
            // flowLayoutPanelMoreInfo
            // 
            flowLayoutPanelMoreInfo.AutoSize = true;
            flowLayoutPanelMoreInfo.Controls.Add(linkLabelHelpGetJetBrainsPassword);
            flowLayoutPanelMoreInfo.Controls.Add(linkLabelHelpScripting);
            flowLayoutPanelMoreInfo.Dock = DockStyle.Left;
            flowLayoutPanelMoreInfo.FlowDirection = FlowDirection.TopDown;
            flowLayoutPanelMoreInfo.Location = new Point(329, 3);
            flowLayoutPanelMoreInfo.Name = "flowLayoutPanelMoreInfo";
            flowLayoutPanelMoreInfo.Size = new Size(389, 70);
            flowLayoutPanelMoreInfo.TabIndex = 78;
            flowLayoutPanelMoreInfo.WrapContents = false;
            // 
            // linkLabelHelpScripting
            // 
            linkLabelHelpScripting.AutoSize = true;
            linkLabelHelpScripting.Location = new Point(5, 40);
            linkLabelHelpScripting.Margin = new Padding(5);
            linkLabelHelpScripting.Name = "linkLabelHelpScripting";
            linkLabelHelpScripting.Size = new Size(379, 25);
            linkLabelHelpScripting.TabIndex = 80;
            linkLabelHelpScripting.TabStop = true;
            linkLabelHelpScripting.Text = "Help: How To Write 'Field Script' Python Scripts";
            linkLabelHelpScripting.LinkClicked += linkLabelHelpScripting_LinkClicked;
            // 
            // linkLabelHelpGetJetBrainsPassword
            // 
            linkLabelHelpGetJetBrainsPassword.AutoSize = true;
            linkLabelHelpGetJetBrainsPassword.Location = new Point(5, 5);
            linkLabelHelpGetJetBrainsPassword.Margin = new Padding(5);
            linkLabelHelpGetJetBrainsPassword.Name = "linkLabelHelpGetJetBrainsPassword";
            linkLabelHelpGetJetBrainsPassword.Size = new Size(313, 25);
            linkLabelHelpGetJetBrainsPassword.TabIndex = 79;
            linkLabelHelpGetJetBrainsPassword.TabStop = true;
            linkLabelHelpGetJetBrainsPassword.Text = "Help: How To Create A JetBrains Password";
            linkLabelHelpGetJetBrainsPassword.LinkClicked += linkLabelHelpGetJetBrainsPassword_LinkClicked;
            // 
            // flowLayoutPanelButtons
            // 
            flowLayoutPanelButtons.AutoSize = true;
            flowLayoutPanelButtons.Controls.Add(buttonOk);
            flowLayoutPanelButtons.Controls.Add(buttonCancel);
            flowLayoutPanelButtons.Dock = DockStyle.Fill;
            flowLayoutPanelButtons.FlowDirection = FlowDirection.RightToLeft;
            flowLayoutPanelButtons.Location = new Point(724, 3);
            flowLayoutPanelButtons.Name = "flowLayoutPanelButtons";
            flowLayoutPanelButtons.Size = new Size(473, 70);
            flowLayoutPanelButtons.TabIndex = 79;
            // 
            // buttonCancel
            // 
            buttonCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            buttonCancel.AutoSize = true;
            buttonCancel.Location = new Point(165, 3);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Padding = new Padding(10);
            buttonCancel.Size = new Size(109, 55);
            buttonCancel.TabIndex = 4;
            buttonCancel.Text = "Cancel";
            buttonCancel.TextImageRelation = TextImageRelation.ImageBeforeText;
            buttonCancel.UseVisualStyleBackColor = true;
            buttonCancel.Click += buttonCancel_Click;
            // 
            // buttonTestOutput
            // 
            buttonTestOutput.AutoSize = true;
            buttonTestOutput.Image = global::EmailParser.Properties.Resources.puzzle;
            buttonTestOutput.ImageAlign = ContentAlignment.MiddleLeft;
            buttonTestOutput.Location = new Point(3, 3);
            buttonTestOutput.Name = "buttonTestOutput";
            buttonTestOutput.Padding = new Padding(10);
            buttonTestOutput.Size = new Size(320, 55);
            buttonTestOutput.TabIndex = 77;
            buttonTestOutput.Text = "Open Automation Script &Test Window";
            buttonTestOutput.TextAlign = ContentAlignment.MiddleRight;
            buttonTestOutput.TextImageRelation = TextImageRelation.ImageBeforeText;
            buttonTestOutput.UseVisualStyleBackColor = true;
            buttonTestOutput.Click += buttonTestOutput_Click;
            // 
            // textEditorControlMain
            // 
            textEditorControlMain.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            textEditorControlMain.BorderStyle = BorderStyle.FixedSingle;
            textEditorControlMain.ContextMenuStrip = contextMenuStrip;
            textEditorControlMain.Dock = DockStyle.Fill;
            textEditorControlMain.Font = new Font("Lucida Console", 10F);
            textEditorControlMain.IsReadOnly = false;
            textEditorControlMain.Location = new Point(3, 3);
            textEditorControlMain.Name = "textEditorControlMain";
            textEditorControlMain.Size = new Size(1200, 636);
            textEditorControlMain.TabIndex = 3;
            textEditorControlMain.Text = resources.GetString("textEditorControlMain.Text");
            // 
            // tableLayoutPanelAll
            // 
            tableLayoutPanelAll.ColumnCount = 1;
            tableLayoutPanelAll.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanelAll.Controls.Add(textEditorControlMain, 0, 0);
            tableLayoutPanelAll.Controls.Add(tableLayoutPanelMore, 0, 1);
            tableLayoutPanelAll.Dock = DockStyle.Fill;
            tableLayoutPanelAll.Location = new Point(0, 0);
            tableLayoutPanelAll.Name = "tableLayoutPanelAll";
            tableLayoutPanelAll.RowCount = 2;
            tableLayoutPanelAll.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanelAll.RowStyles.Add(new RowStyle());
            tableLayoutPanelAll.Size = new Size(1206, 724);
            tableLayoutPanelAll.TabIndex = 4;
            // 
            // FormScriptMaker
            // 
            AutoScaleMode = AutoScaleMode.Inherit;
            ClientSize = new Size(1206, 724);
            Controls.Add(tableLayoutPanelAll);
            Icon = (Icon)resources.GetObject("$this.Icon");
            Name = "FormScriptMaker";
            ShowInTaskbar = false;
            Text = "Python Script";
            contextMenuStrip.ResumeLayout(false);
            tableLayoutPanelMore.ResumeLayout(false);
            tableLayoutPanelMore.PerformLayout();
            flowLayoutPanelMoreInfo.ResumeLayout(false);
            flowLayoutPanelMoreInfo.PerformLayout();
            flowLayoutPanelButtons.ResumeLayout(false);
            flowLayoutPanelButtons.PerformLayout();
            tableLayoutPanelAll.ResumeLayout(false);
            tableLayoutPanelAll.PerformLayout();
            ResumeLayout(false);
        }

		#endregion

        private Button buttonOk;
        private Button buttonCancel;
        private ICSharpCode.TextEditor.TextEditorControl textEditorControlMain;
        private TableLayoutPanel tableLayoutPanelMore;
        private ContextMenuStrip contextMenuStrip;
        private ToolStripMenuItem selectAllToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator;
        private ToolStripMenuItem cutToolStripMenuItem;
        private ToolStripMenuItem copyToolStripMenuItem;
        private ToolStripMenuItem pasteToolStripMenuItem;
        private ToolStripMenuItem deleteToolStripMenuItem;
        private Button buttonTestOutput;
        private FlowLayoutPanel flowLayoutPanelMoreInfo;
        private LinkLabel linkLabelHelpScripting;
        private LinkLabel linkLabelHelpGetJetBrainsPassword;
        private FlowLayoutPanel flowLayoutPanelButtons;
        private TableLayoutPanel tableLayoutPanelAll;
    }
}
