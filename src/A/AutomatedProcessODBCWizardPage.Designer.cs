using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.Odbc;
using System.Windows.Forms;
using uint64 = System.UInt64;
using uintptr = System.UIntPtr;

using A;

namespace A
{
    partial class AutomatedProcessODBCWizardPage
    {
        ///<summary>
        ///Wizard controller that is told when the page changes.
        ///</summary>
        public AutomatedProcessSettings Controller;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox _lblODBC;
        private System.Windows.Forms.LinkLabel _link_configureODBC;
        private System.Windows.Forms.Label _lblSQLExplanation;
        private System.Windows.Forms.LinkLabel _link_help_sql;
        private System.Windows.Forms.Button _cmd_testSQLStatement;
        private System.Windows.Forms.ComboBox _ddSQLDataSource;
        private System.Windows.Forms.Timer _tmrSQLStatementChanged;
        private System.Windows.Forms.LinkLabel _link_help_sql_replacement_strings;
        private System.Windows.Forms.LinkLabel _link_help_wildcards;
        private System.Windows.Forms.TableLayoutPanel _bottomTableLayoutPanel;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TableLayoutPanel _tableLayoutPanelSQLAndODBC;
        private System.Windows.Forms.FlowLayoutPanel _flowLayoutPanelODBCHelpLinks;
        ///<summary>
        ///Constructor of the class
        ///</summary>
        public AutomatedProcessODBCWizardPage()
        {
            InitializeComponent();
            _PopulateDataSources();

            _txtSQLStatement.Text = NB.SampleSQLSentence;
        }

        public EmailParser.Logic.AutomatedProcesses.AutomatedProcessODBC GetODBCProcess()
        {
            EmailParser.Logic.AutomatedProcesses.AutomatedProcessODBC output_process = new EmailParser.Logic.AutomatedProcesses.AutomatedProcessODBC();

            if (_ddSQLDataSource.SelectedItem != null)
                output_process.odbc_dsn = _ddSQLDataSource.SelectedItem.ToString();
            else
                output_process.odbc_dsn = "";

            output_process.sql_statement = _txtSQLStatement.Text;

            return output_process;
        }

        public void SetODBCProcess(EmailParser.Logic.AutomatedProcesses.AutomatedProcessODBC process)
        {

            _txtSQLStatement.Text = process.sql_statement;

            // selected the right data source
            IEnumerator dsn_enum = _ddSQLDataSource.Items.GetEnumerator();
            while (dsn_enum.MoveNext())
            {
                object dsn = dsn_enum.Current;
                if (dsn.ToString() == process.odbc_dsn)
                {
                    _ddSQLDataSource.SelectedItem = dsn;
                    break;
                }
            }

            ShowWarningIfUsingWildcards();
        }


        private void _PopulateDataSources()
        {
            RB[] avail_connections = OdbcDataSources.V();

            // kind of a kludge--but, we need to restore the user's selected
            string old_dsn = null;
            if (_ddSQLDataSource.SelectedItem != null)
                old_dsn = _ddSQLDataSource.SelectedItem.ToString();

            if (avail_connections == null)
                return;

            _ddSQLDataSource.Items.Clear();

            foreach (RB dsn in avail_connections)
                _ddSQLDataSource.Items.Add(dsn.J());

            // kind of a kludge--but, we need to restore the user's selected dsn
            if (old_dsn != null)
            {
                int index = _ddSQLDataSource.Items.IndexOf(old_dsn);
                if (index != -1)
                    _ddSQLDataSource.SelectedIndex = index;
            }

        }

        private void _cmd_testSQLStatement_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process odbc_control = System.Diagnostics.Process.Start(EmailParser.Util.GetODBCAdminPath());
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Error launching ODBC configuration control from host computer \r\n" + EmailParser.Util.FormatException(ex), "Error Launching ODBC administration control panel", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }
        }

        private void _link_help_sql_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process p = System.Diagnostics.Process.Start("http://www.parser-help.example/content/support/parsing_help.htm");
        }

        private void _link_help_sql_replacement_strings_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process p = System.Diagnostics.Process.Start("http://www.parser-help.example/content/support/replacement_strings.htm");
        }

        private void _link_configureODBC_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process p = System.Diagnostics.Process.Start("http://www.parser-help.example/content/support/odbc_help.htm");
        }

        private void _tmrSQLStatementChanged_Tick(object sender, EventArgs e)
        {
            _PopulateDataSources();
        }

        private void _MarkWizardDirty(object sender, EventArgs e)
        {
            if (this.Controller != null)
                this.Controller.V(sender as System.Windows.Forms.Control, "SQL Statement");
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._link_configureODBC = new System.Windows.Forms.LinkLabel();
            this._txtSQLStatement = new System.Windows.Forms.TextBox();
            this._lblODBC = new System.Windows.Forms.GroupBox();
            this._tableLayoutPanelSQLAndODBC = new System.Windows.Forms.TableLayoutPanel();
            this._ddSQLDataSource = new System.Windows.Forms.ComboBox();
            this._cmd_testSQLStatement = new System.Windows.Forms.Button();
            this._flowLayoutPanelODBCHelpLinks = new System.Windows.Forms.FlowLayoutPanel();
            this._lblSQLExplanation = new System.Windows.Forms.Label();
            this._link_help_sql = new System.Windows.Forms.LinkLabel();
            this._link_help_sql_replacement_strings = new System.Windows.Forms.LinkLabel();
            this._tmrSQLStatementChanged = new System.Windows.Forms.Timer(this.components);
            this._link_help_wildcards = new System.Windows.Forms.LinkLabel();
            this._lblWarningAboutWildcards = new System.Windows.Forms.Label();
            this._bottomTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this._lblODBC.SuspendLayout();
            this._tableLayoutPanelSQLAndODBC.SuspendLayout();
            this._flowLayoutPanelODBCHelpLinks.SuspendLayout();
            this._bottomTableLayoutPanel.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // _link_configureODBC
            // 
            this._link_configureODBC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._link_configureODBC.AutoSize = true;
            this._link_configureODBC.Location = new System.Drawing.Point(205, 110);
            this._link_configureODBC.Margin = new System.Windows.Forms.Padding(5);
            this._link_configureODBC.Name = "_link_configureODBC";
            this._link_configureODBC.Size = new System.Drawing.Size(313, 25);
            this._link_configureODBC.TabIndex = 50;
            this._link_configureODBC.TabStop = true;
            this._link_configureODBC.Text = "Launch ODBC Configuration Control";
            this._link_configureODBC.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this._link_configureODBC_LinkClicked);
            // 
            // _txtSQLStatement
            // 
            this._txtSQLStatement.AcceptsReturn = true;
            this._txtSQLStatement.AcceptsTab = true;
            this._txtSQLStatement.Dock = System.Windows.Forms.DockStyle.Fill;
            this._txtSQLStatement.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._txtSQLStatement.Location = new System.Drawing.Point(10, 34);
            this._txtSQLStatement.Multiline = true;
            this._txtSQLStatement.Name = "_txtSQLStatement";
            this._txtSQLStatement.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this._txtSQLStatement.Size = new System.Drawing.Size(1326, 386);
            this._txtSQLStatement.TabIndex = 47;
            this._txtSQLStatement.TextChanged += new System.EventHandler(this._MarkWizardDirty);
            this._txtSQLStatement.TextChanged += new System.EventHandler(this._txtSQLStatement_TextChanged);
            // 
            // _lblODBC
            // 
            this._lblODBC.AutoSize = true;
            this._lblODBC.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this._lblODBC.Controls.Add(this._tableLayoutPanelSQLAndODBC);
            this._lblODBC.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lblODBC.Location = new System.Drawing.Point(10, 10);
            this._lblODBC.Margin = new System.Windows.Forms.Padding(10);
            this._lblODBC.Name = "_lblODBC";
            this._lblODBC.Padding = new System.Windows.Forms.Padding(10);
            this._lblODBC.Size = new System.Drawing.Size(1346, 190);
            this._lblODBC.TabIndex = 46;
            this._lblODBC.TabStop = false;
            this._lblODBC.Text = "ODBC Datasource Selection";
            // 
            // _tableLayoutPanelSQLAndODBC
            // 
            this._tableLayoutPanelSQLAndODBC.AutoScroll = true;
            this._tableLayoutPanelSQLAndODBC.AutoSize = true;
            this._tableLayoutPanelSQLAndODBC.ColumnCount = 2;
            this._tableLayoutPanelSQLAndODBC.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this._tableLayoutPanelSQLAndODBC.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this._tableLayoutPanelSQLAndODBC.Controls.Add(this._ddSQLDataSource, 0, 0);
            this._tableLayoutPanelSQLAndODBC.Controls.Add(this._cmd_testSQLStatement, 0, 1);
            this._tableLayoutPanelSQLAndODBC.Controls.Add(this._flowLayoutPanelODBCHelpLinks, 1, 0);
            this._tableLayoutPanelSQLAndODBC.Dock = System.Windows.Forms.DockStyle.Fill;
            this._tableLayoutPanelSQLAndODBC.Location = new System.Drawing.Point(10, 34);
            this._tableLayoutPanelSQLAndODBC.Name = "_tableLayoutPanelSQLAndODBC";
            this._tableLayoutPanelSQLAndODBC.RowCount = 2;
            this._tableLayoutPanelSQLAndODBC.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tableLayoutPanelSQLAndODBC.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tableLayoutPanelSQLAndODBC.Size = new System.Drawing.Size(1326, 146);
            this._tableLayoutPanelSQLAndODBC.TabIndex = 41;
            // 
            // _ddSQLDataSource
            // 
            this._ddSQLDataSource.Dock = System.Windows.Forms.DockStyle.Fill;
            this._ddSQLDataSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._ddSQLDataSource.FormattingEnabled = true;
            this._ddSQLDataSource.Location = new System.Drawing.Point(3, 3);
            this._ddSQLDataSource.Name = "_ddSQLDataSource";
            this._ddSQLDataSource.Size = new System.Drawing.Size(791, 33);
            this._ddSQLDataSource.TabIndex = 28;
            // 
            // _cmd_testSQLStatement
            // 
            this._cmd_testSQLStatement.AutoSize = true;
            this._cmd_testSQLStatement.Location = new System.Drawing.Point(3, 42);
            this._cmd_testSQLStatement.Name = "_cmd_testSQLStatement";
            this._cmd_testSQLStatement.Size = new System.Drawing.Size(263, 35);
            this._cmd_testSQLStatement.TabIndex = 38;
            this._cmd_testSQLStatement.Text = "Test SQL Statement";
            this._cmd_testSQLStatement.Click += new System.EventHandler(this._cmd_testSQLStatement_Click);
            // 
            // _flowLayoutPanelODBCHelpLinks
            // 
            this._flowLayoutPanelODBCHelpLinks.AutoSize = true;
            this._flowLayoutPanelODBCHelpLinks.Controls.Add(this._lblSQLExplanation);
            this._flowLayoutPanelODBCHelpLinks.Controls.Add(this._link_help_sql);
            this._flowLayoutPanelODBCHelpLinks.Controls.Add(this._link_help_sql_replacement_strings);
            this._flowLayoutPanelODBCHelpLinks.Controls.Add(this._link_configureODBC);
            this._flowLayoutPanelODBCHelpLinks.Dock = System.Windows.Forms.DockStyle.Fill;
            this._flowLayoutPanelODBCHelpLinks.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this._flowLayoutPanelODBCHelpLinks.Location = new System.Drawing.Point(800, 3);
            this._flowLayoutPanelODBCHelpLinks.Name = "_flowLayoutPanelODBCHelpLinks";
            this._tableLayoutPanelSQLAndODBC.SetRowSpan(this._flowLayoutPanelODBCHelpLinks, 2);
            this._flowLayoutPanelODBCHelpLinks.Size = new System.Drawing.Size(523, 140);
            this._flowLayoutPanelODBCHelpLinks.TabIndex = 41;
            this._flowLayoutPanelODBCHelpLinks.WrapContents = false;
            // 
            // _lblSQLExplanation
            // 
            this._lblSQLExplanation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._lblSQLExplanation.AutoSize = true;
            this._lblSQLExplanation.Location = new System.Drawing.Point(17, 5);
            this._lblSQLExplanation.Margin = new System.Windows.Forms.Padding(5);
            this._lblSQLExplanation.Name = "_lblSQLExplanation";
            this._lblSQLExplanation.Size = new System.Drawing.Size(501, 25);
            this._lblSQLExplanation.TabIndex = 39;
            this._lblSQLExplanation.Text = "Data is inserted into SQL statement at run-time.  See help below";
            // 
            // _link_help_sql
            // 
            this._link_help_sql.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._link_help_sql.AutoSize = true;
            this._link_help_sql.Location = new System.Drawing.Point(5, 40);
            this._link_help_sql.Margin = new System.Windows.Forms.Padding(5);
            this._link_help_sql.Name = "_link_help_sql";
            this._link_help_sql.Size = new System.Drawing.Size(513, 25);
            this._link_help_sql.TabIndex = 37;
            this._link_help_sql.TabStop = true;
            this._link_help_sql.Text = "Help with using SQL to select data from databases";
            this._link_help_sql.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this._link_help_sql_LinkClicked);
            // 
            // _link_help_sql_replacement_strings
            // 
            this._link_help_sql_replacement_strings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._link_help_sql_replacement_strings.AutoSize = true;
            this._link_help_sql_replacement_strings.Location = new System.Drawing.Point(43, 75);
            this._link_help_sql_replacement_strings.Margin = new System.Windows.Forms.Padding(5);
            this._link_help_sql_replacement_strings.Name = "_link_help_sql_replacement_strings";
            this._link_help_sql_replacement_strings.Size = new System.Drawing.Size(475, 25);
            this._link_help_sql_replacement_strings.TabIndex = 40;
            this._link_help_sql_replacement_strings.TabStop = true;
            this._link_help_sql_replacement_strings.Text = "Help with available SQL replacement strings ";
            this._link_help_sql_replacement_strings.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this._link_help_sql_replacement_strings_LinkClicked);
            // 
            // _tmrSQLStatementChanged
            // 
            this._tmrSQLStatementChanged.Enabled = true;
            this._tmrSQLStatementChanged.Interval = 2000;
            this._tmrSQLStatementChanged.Tick += new System.EventHandler(this._tmrSQLStatementChanged_Tick);
            // 
            // _link_help_wildcards
            // 
            this._link_help_wildcards.AutoSize = true;
            this._link_help_wildcards.Dock = System.Windows.Forms.DockStyle.Fill;
            this._link_help_wildcards.Location = new System.Drawing.Point(5, 700);
            this._link_help_wildcards.Margin = new System.Windows.Forms.Padding(5);
            this._link_help_wildcards.Name = "_link_help_wildcards";
            this._link_help_wildcards.Size = new System.Drawing.Size(1356, 25);
            this._link_help_wildcards.TabIndex = 68;
            this._link_help_wildcards.TabStop = true;
            this._link_help_wildcards.Text = "Help with wildcards in the WHERE clause";
            this._link_help_wildcards.Visible = false;
            // 
            // _lblWarningAboutWildcards
            // 
            this._lblWarningAboutWildcards.AutoSize = true;
            this._lblWarningAboutWildcards.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lblWarningAboutWildcards.ForeColor = System.Drawing.Color.Black;
            this._lblWarningAboutWildcards.Location = new System.Drawing.Point(5, 665);
            this._lblWarningAboutWildcards.Margin = new System.Windows.Forms.Padding(5);
            this._lblWarningAboutWildcards.Name = "_lblWarningAboutWildcards";
            this._lblWarningAboutWildcards.Size = new System.Drawing.Size(1356, 25);
            this._lblWarningAboutWildcards.TabIndex = 67;
            this._lblWarningAboutWildcards.Text = "Warning: '*' wildcards were found in the WHERE clause";
            this._lblWarningAboutWildcards.Visible = false;
            // 
            // _bottomTableLayoutPanel
            // 
            this._bottomTableLayoutPanel.ColumnCount = 1;
            this._bottomTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this._bottomTableLayoutPanel.Controls.Add(this._lblODBC, 0, 0);
            this._bottomTableLayoutPanel.Controls.Add(this._lblWarningAboutWildcards, 0, 2);
            this._bottomTableLayoutPanel.Controls.Add(this._link_help_wildcards, 0, 4);
            this._bottomTableLayoutPanel.Controls.Add(this.groupBox2, 0, 1);
            this._bottomTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._bottomTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this._bottomTableLayoutPanel.Name = "_bottomTableLayoutPanel";
            this._bottomTableLayoutPanel.RowCount = 5;
            this._bottomTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._bottomTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this._bottomTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._bottomTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._bottomTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._bottomTableLayoutPanel.Size = new System.Drawing.Size(1366, 730);
            this._bottomTableLayoutPanel.TabIndex = 70;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this._txtSQLStatement);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Location = new System.Drawing.Point(10, 220);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(10);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(10);
            this.groupBox2.Size = new System.Drawing.Size(1346, 430);
            this.groupBox2.TabIndex = 47;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "SQL Statement";
            // 
            // SQLSelectionPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this._bottomTableLayoutPanel);
            this.Name = "SQLSelectionPanel";
            this.Size = new System.Drawing.Size(1366, 730);
            this._lblODBC.ResumeLayout(false);
            this._lblODBC.PerformLayout();
            this._tableLayoutPanelSQLAndODBC.ResumeLayout(false);
            this._tableLayoutPanelSQLAndODBC.PerformLayout();
            this._flowLayoutPanelODBCHelpLinks.ResumeLayout(false);
            this._flowLayoutPanelODBCHelpLinks.PerformLayout();
            this._bottomTableLayoutPanel.ResumeLayout(false);
            this._bottomTableLayoutPanel.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label _lblWarningAboutWildcards;
        private System.Windows.Forms.TextBox _txtSQLStatement;
    }
}
