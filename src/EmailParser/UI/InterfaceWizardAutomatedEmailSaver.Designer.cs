using System.ComponentModel;
using System.Resources;
using System;
using System.Drawing;

namespace EmailParser.UI
{
    public partial class InterfaceWizardAutomatedEmailSaver
    {
        private IContainer components = null;
        private System.Windows.Forms.TextBox textBoxFolderToSaveEmails;
        private System.Windows.Forms.Button buttonBrowseFolderToSaveEmails;

        private System.Windows.Forms.LinkLabel linkLabelTip;
        private System.Windows.Forms.ComboBox comboBoxEmailFormatColumn;
        private System.Windows.Forms.Label labelEmailFormat;
        private System.Windows.Forms.Label labelFolderToSaveEmails;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelMain;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelFolder;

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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(InterfaceWizardAutomatedEmailSaver));
            this.textBoxFolderToSaveEmails = new System.Windows.Forms.TextBox();
            this.buttonBrowseFolderToSaveEmails = new System.Windows.Forms.Button();
            this.linkLabelTip = new System.Windows.Forms.LinkLabel();
            this.comboBoxEmailFormatColumn = new System.Windows.Forms.ComboBox();
            this.labelEmailFormat = new System.Windows.Forms.Label();
            this.labelFolderToSaveEmails = new System.Windows.Forms.Label();
            this.flowLayoutPanelMain = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanelFolder = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanelMain.SuspendLayout();
            this.flowLayoutPanelFolder.SuspendLayout();
            this.SuspendLayout();
            this.textBoxFolderToSaveEmails.Location = new System.Drawing.Point(5, 5);
            this.textBoxFolderToSaveEmails.Margin = new System.Windows.Forms.Padding(5);
            this.textBoxFolderToSaveEmails.Name = "textBoxFolderToSaveEmails";
            this.textBoxFolderToSaveEmails.Size = new System.Drawing.Size(
                450,
                31);
            this.textBoxFolderToSaveEmails.TabIndex = 92;
            this.textBoxFolderToSaveEmails.TextChanged += new System.EventHandler(this.textBoxFolderToSaveEmails_TextChanged);
            this.buttonBrowseFolderToSaveEmails.AutoSize = true;
            this.buttonBrowseFolderToSaveEmails.Location = new System.Drawing.Point(465, 5);
            this.buttonBrowseFolderToSaveEmails.Margin = new System.Windows.Forms.Padding(5);
            this.buttonBrowseFolderToSaveEmails.Name = "buttonBrowseFolderToSaveEmails";
            this.buttonBrowseFolderToSaveEmails.Padding = new System.Windows.Forms.Padding(10);
            this.buttonBrowseFolderToSaveEmails.Size = new System.Drawing.Size(
                113,
                55);
            this.buttonBrowseFolderToSaveEmails.TabIndex = 93;
            this.buttonBrowseFolderToSaveEmails.Text = "    ...    ";
            this.buttonBrowseFolderToSaveEmails.UseVisualStyleBackColor = true;
            this.buttonBrowseFolderToSaveEmails.Click += new System.EventHandler(this.buttonBrowseFolderToSaveEmails_Click);
            this.linkLabelTip.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.linkLabelTip.AutoSize = true;
            this.linkLabelTip.Cursor = System.Windows.Forms.Cursors.Hand;
            this.linkLabelTip.LinkArea = new System.Windows.Forms.LinkArea(228, 257);
            this.linkLabelTip.Location = new System.Drawing.Point(15, 229);
            this.linkLabelTip.Margin = new System.Windows.Forms.Padding(5, 20, 5, 5);
            this.linkLabelTip.Name = "linkLabelTip";
            this.linkLabelTip.Size = new System.Drawing.Size(
                1068,
                77);
            this.linkLabelTip.TabIndex = 95;
            this.linkLabelTip.TabStop = true;
            this.linkLabelTip.Text = resources.GetString("linkLabelTip.Text");
            this.linkLabelTip.UseCompatibleTextRendering = true;
            this.linkLabelTip.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelTip_LinkClicked);
            this.comboBoxEmailFormatColumn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEmailFormatColumn.FormattingEnabled = true;
            this.comboBoxEmailFormatColumn.Items.AddRange(new object[] {
                    ".eml",
                    ".msg"});
            this.comboBoxEmailFormatColumn.Location = new System.Drawing.Point(15, 171);
            this.comboBoxEmailFormatColumn.Margin = new System.Windows.Forms.Padding(5);
            this.comboBoxEmailFormatColumn.Name = "comboBoxEmailFormatColumn";
            this.comboBoxEmailFormatColumn.Size = new System.Drawing.Size(
                335,
                33);
            this.comboBoxEmailFormatColumn.TabIndex = 96;
            this.labelEmailFormat.AutoSize = true;
            this.labelEmailFormat.Location = new System.Drawing.Point(15, 136);
            this.labelEmailFormat.Margin = new System.Windows.Forms.Padding(5, 20, 5, 5);
            this.labelEmailFormat.Name = "labelEmailFormat";
            this.labelEmailFormat.Size = new System.Drawing.Size(
                119,
                25);
            this.labelEmailFormat.TabIndex = 97;
            this.labelEmailFormat.Text = "Email Format";
            this.labelEmailFormat.Click += new System.EventHandler(this.labelEmailFormat_Click);
            this.labelFolderToSaveEmails.AutoSize = true;
            this.labelFolderToSaveEmails.Location = new System.Drawing.Point(15, 15);
            this.labelFolderToSaveEmails.Margin = new System.Windows.Forms.Padding(5);
            this.labelFolderToSaveEmails.Name = "labelFolderToSaveEmails";
            this.labelFolderToSaveEmails.Size = new System.Drawing.Size(
                333,
                25);
            this.labelFolderToSaveEmails.TabIndex = 94;
            this.labelFolderToSaveEmails.Text = "Save the emails into a folder";
            this.flowLayoutPanelMain.Controls.Add(this.labelFolderToSaveEmails);
            this.flowLayoutPanelMain.Controls.Add(this.flowLayoutPanelFolder);
            this.flowLayoutPanelMain.Controls.Add(this.labelEmailFormat);
            this.flowLayoutPanelMain.Controls.Add(this.comboBoxEmailFormatColumn);
            this.flowLayoutPanelMain.Controls.Add(this.linkLabelTip);
            this.flowLayoutPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanelMain.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanelMain.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanelMain.Margin = new System.Windows.Forms.Padding(10);
            this.flowLayoutPanelMain.Name = "flowLayoutPanelMain";
            this.flowLayoutPanelMain.Padding = new System.Windows.Forms.Padding(10);
            this.flowLayoutPanelMain.Size = new System.Drawing.Size(
                1108,
                765);
            this.flowLayoutPanelMain.TabIndex = 98;
            this.flowLayoutPanelFolder.AutoSize = true;
            this.flowLayoutPanelFolder.Controls.Add(this.textBoxFolderToSaveEmails);
            this.flowLayoutPanelFolder.Controls.Add(this.buttonBrowseFolderToSaveEmails);
            this.flowLayoutPanelFolder.Location = new System.Drawing.Point(13, 48);
            this.flowLayoutPanelFolder.Name = "flowLayoutPanelFolder";
            this.flowLayoutPanelFolder.Size = new System.Drawing.Size(
                583,
                65);
            this.flowLayoutPanelFolder.TabIndex = 98;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.flowLayoutPanelMain);
            this.Name = "InterfaceWizardAutomatedEmailSaver";
            this.Size = new System.Drawing.Size(
                1108,
                765);
            this.flowLayoutPanelMain.ResumeLayout(false);
            this.flowLayoutPanelMain.PerformLayout();
            this.flowLayoutPanelFolder.ResumeLayout(false);
            this.flowLayoutPanelFolder.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
