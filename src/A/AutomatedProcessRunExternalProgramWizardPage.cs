/*
 * Wizard page that edits the program path and parameters of an AutomatedProcessRunExternalProgram,
 * with the two text boxes as its only state. SetRunExternalProgramProcess loads a process into the
 * boxes, and GetRunExternalProgramProcess builds a new process from whatever they hold. Every edit
 * to either box is reported to Controller.V with the edited control and a field label. The Browse
 * button writes the chosen file into the path box, which reports the change the same way.
 */
using System;
using System.Windows.Forms;
using EmailParser.Logic.AutomatedProcesses;

namespace A
{
    /// <summary>
    /// Wizard page that selects an external program and the parameters it is started with.
    /// </summary>
    public class AutomatedProcessRunExternalProgramWizardPage : UserControl
    {
        /// <summary>
        /// Receives a V call on every text change. It is dereferenced without a null check, so it
        /// must be assigned before any text changes, including those made by
        /// SetRunExternalProgramProcess.
        /// </summary>
        public AutomatedProcessSettings Controller;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label _lblProgramPath;
        private System.Windows.Forms.TextBox _txtProgramPath;
        private System.Windows.Forms.Button _cmdBrowse;
        private System.Windows.Forms.LinkLabel _link_help_replacement_strings;
        private System.Windows.Forms.TextBox _txtParameters;
        private System.Windows.Forms.Label _lblParameters;
        private System.Windows.Forms.TableLayoutPanel _tableLayoutPanel;

        public AutomatedProcessRunExternalProgramWizardPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Assigning each Text property raises TextChanged, so loading a process reports both
        /// fields to Controller as edited.
        /// </summary>
        public void SetRunExternalProgramProcess(AutomatedProcessRunExternalProgram process)
        {
            _txtProgramPath.Text = process.program_path;
            _txtParameters.Text = process.parameters;
        }

        /// <summary>
        /// Builds a new object on every call, so later edits in the boxes do not reach a process
        /// returned earlier.
        /// </summary>
        public AutomatedProcessRunExternalProgram GetRunExternalProgramProcess()
        {
            return new AutomatedProcessRunExternalProgram() { program_path = _txtProgramPath.Text, parameters = _txtParameters.Text };
        }

        private void _cmdBrowse_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = "Programs (*.exe;*.bat;*.cmd)|*.exe;*.bat;*.cmd|All files (*.*)|*.*";
                dialog.FilterIndex = 1;
                dialog.RestoreDirectory = true;
                dialog.Multiselect = false;
                dialog.Title = "Select the program to run";
                // On cancel the path box keeps its text. On OK, assigning FileName raises
                // TextChanged, which marks "Program Path" as changed.
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    _txtProgramPath.Text = dialog.FileName;
                }
            }
        }

        private void _link_help_replacement_strings_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process p = System.Diagnostics.Process.Start("http://www.parser-help.example/content/support/run_program_help.htm");
        }

        private void _MarkWizardDirtyProgramPath(object sender, EventArgs e)
        {
            this.Controller.V(sender as Control, "Program Path");
        }

        private void _MarkWizardDirtyParameters(object sender, EventArgs e)
        {
            this.Controller.V(sender as Control, "Program Parameters");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Three rows: label, path box and Browse button; then label and parameters box; then the
        /// help link under the parameters. The middle column takes all remaining width.
        /// </summary>
        private void InitializeComponent()
        {
            this._lblProgramPath = new System.Windows.Forms.Label();
            this._txtProgramPath = new System.Windows.Forms.TextBox();
            this._cmdBrowse = new System.Windows.Forms.Button();
            this._link_help_replacement_strings = new System.Windows.Forms.LinkLabel();
            this._txtParameters = new System.Windows.Forms.TextBox();
            this._lblParameters = new System.Windows.Forms.Label();
            this._tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this._tableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _lblProgramPath
            // 
            this._lblProgramPath.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._lblProgramPath.AutoSize = true;
            this._lblProgramPath.Location = new System.Drawing.Point(15, 15);
            this._lblProgramPath.Margin = new System.Windows.Forms.Padding(5);
            this._lblProgramPath.Name = "_lblProgramPath";
            this._lblProgramPath.Size = new System.Drawing.Size(224, 25);
            this._lblProgramPath.TabIndex = 49;
            this._lblProgramPath.Text = "Program to run:";
            // 
            // _txtProgramPath
            // 
            this._txtProgramPath.Dock = System.Windows.Forms.DockStyle.Fill;
            this._txtProgramPath.Location = new System.Drawing.Point(249, 15);
            this._txtProgramPath.Margin = new System.Windows.Forms.Padding(5);
            this._txtProgramPath.Name = "_txtProgramPath";
            this._txtProgramPath.Size = new System.Drawing.Size(1184, 31);
            this._txtProgramPath.TabIndex = 50;
            this._txtProgramPath.TextChanged += new System.EventHandler(this._MarkWizardDirtyProgramPath);
            // 
            // _cmdBrowse
            // 
            this._cmdBrowse.AutoSize = true;
            this._cmdBrowse.Location = new System.Drawing.Point(1443, 15);
            this._cmdBrowse.Margin = new System.Windows.Forms.Padding(5);
            this._cmdBrowse.Name = "_cmdBrowse";
            this._cmdBrowse.Padding = new System.Windows.Forms.Padding(10);
            this._cmdBrowse.Size = new System.Drawing.Size(113, 55);
            this._cmdBrowse.TabIndex = 52;
            this._cmdBrowse.Text = "Browse...";
            this._cmdBrowse.UseVisualStyleBackColor = true;
            this._cmdBrowse.Click += new System.EventHandler(this._cmdBrowse_Click);
            // 
            // _link_help_replacement_strings
            // 
            this._link_help_replacement_strings.AutoSize = true;
            this._link_help_replacement_strings.Location = new System.Drawing.Point(249, 163);
            this._link_help_replacement_strings.Margin = new System.Windows.Forms.Padding(5);
            this._link_help_replacement_strings.Name = "_link_help_replacement_strings";
            this._link_help_replacement_strings.Size = new System.Drawing.Size(313, 25);
            this._link_help_replacement_strings.TabIndex = 70;
            this._link_help_replacement_strings.TabStop = true;
            this._link_help_replacement_strings.Text = "Help with available replacement strings";
            this._link_help_replacement_strings.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this._link_help_replacement_strings_LinkClicked);
            // 
            // _txtParameters
            // 
            this._txtParameters.Dock = System.Windows.Forms.DockStyle.Fill;
            this._txtParameters.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._txtParameters.Location = new System.Drawing.Point(249, 80);
            this._txtParameters.Margin = new System.Windows.Forms.Padding(5);
            this._txtParameters.Multiline = true;
            this._txtParameters.Name = "_txtParameters";
            this._txtParameters.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this._txtParameters.Size = new System.Drawing.Size(1184, 73);
            this._txtParameters.TabIndex = 67;
            this._txtParameters.TextChanged += new System.EventHandler(this._MarkWizardDirtyParameters);
            // 
            // _lblParameters
            // 
            this._lblParameters.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._lblParameters.AutoSize = true;
            this._lblParameters.Location = new System.Drawing.Point(117, 80);
            this._lblParameters.Margin = new System.Windows.Forms.Padding(5);
            this._lblParameters.Name = "_lblParameters";
            this._lblParameters.Size = new System.Drawing.Size(122, 25);
            this._lblParameters.TabIndex = 71;
            this._lblParameters.Text = "Parameters:";
            // 
            // _tableLayoutPanel
            // 
            this._tableLayoutPanel.ColumnCount = 3;
            this._tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this._tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this._tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this._tableLayoutPanel.Controls.Add(this._lblProgramPath, 0, 0);
            this._tableLayoutPanel.Controls.Add(this._cmdBrowse, 2, 0);
            this._tableLayoutPanel.Controls.Add(this._lblParameters, 0, 1);
            this._tableLayoutPanel.Controls.Add(this._txtParameters, 1, 1);
            this._tableLayoutPanel.Controls.Add(this._link_help_replacement_strings, 1, 2);
            this._tableLayoutPanel.Controls.Add(this._txtProgramPath, 1, 0);
            this._tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this._tableLayoutPanel.Margin = new System.Windows.Forms.Padding(10);
            this._tableLayoutPanel.Name = "_bottomTableLayoutPanel";
            this._tableLayoutPanel.Padding = new System.Windows.Forms.Padding(10);
            this._tableLayoutPanel.RowCount = 3;
            this._tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this._tableLayoutPanel.Size = new System.Drawing.Size(1571, 792);
            this._tableLayoutPanel.TabIndex = 73;
            // 
            // RunExternalProgramPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this._tableLayoutPanel);
            this.Name = "RunExternalProgramPanel";
            this.Size = new System.Drawing.Size(1571, 792);
            this._tableLayoutPanel.ResumeLayout(false);
            this._tableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
