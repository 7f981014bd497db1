namespace A
{
    using EmailParser.Logic.AutomatedProcesses;
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Windows.Forms.Design;

    public class AutomatedProcessMsSqlControl : UserControl
    {
        public AutomatedProcessSettings ProcessEditor;
        private IContainer components;
        private LinkLabel querySentenceLink;
        private TextBox sqlSentenceTextBox;
        private GroupBox connectionGroupBox;
        private LinkLabel manualLink;
        private Label connectionStringLabel;
        private TextBox connectionStringTextBox;
        private LinkLabel showPasswordsLink;
        private Label passwordsHiddenLabel;
        private TableLayoutPanel mainLayoutPanel;
        private GroupBox sqlSentenceGroupBox;
        private Panel showPasswordsPanel;
        private LinkLabel otherConnectionSettingsLink;
        private TableLayoutPanel connectionLayoutPanel;

        public AutomatedProcessMsSqlControl()
        {
            this.InitializeComponent();
            this.sqlSentenceTextBox.Text = NB.SampleSQLSentence;
        }

        public void LoadConfig(AutomatedProcessMsSQL process)
        {
            this.connectionStringTextBox.Text = process.connection_string;
            this.sqlSentenceTextBox.Text = process.sql_sentence;
            this.UpdatePasswordWarning();
        }

        public AutomatedProcessMsSQL RetrieveConfig()
        {
            return new AutomatedProcessMsSQL { connection_string = this.connectionStringTextBox.Text, sql_sentence = this.sqlSentenceTextBox.Text };
        }

        private void querySentenceLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process process = Process.Start("https://github.com/melrero/EmailParser/wiki/automatedprocess_mssql");
        }

        private void otherConnectionSettingsLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process process = Process.Start("https://docs.microsoft.com/en-us/dotnet/framework/data/adonet/connection-strings");
        }

        private void UpdatePasswordWarning()
        {
            int index = this.sqlSentenceTextBox.Text.IndexOf("{SQL_PASSWORD=", StringComparison.OrdinalIgnoreCase);
            int num2 = this.sqlSentenceTextBox.Text.IndexOf("}", StringComparison.OrdinalIgnoreCase);
            if ((num2 < 0) || (index < 0) || (num2 <= (index + 6)))
            {
                return;
            }
            if (this.sqlSentenceTextBox.Text.Substring(index + 6, (num2 - index) - 6).IndexOf('*') >= 0)
            {
                this.showPasswordsLink.Visible = true;
                this.passwordsHiddenLabel.Visible = true;
            }
            else
            {
                this.showPasswordsLink.Visible = false;
                this.passwordsHiddenLabel.Visible = false;
            }
        }

        private void sqlSentenceTextBox_TextChanged(object sender, EventArgs e)
        {
            this.UpdatePasswordWarning();
        }

        private void sqlSentenceTextBox_Enter(object sender, EventArgs e)
        {
            this.ProcessEditor.FocusProcess(sender as Control, "execute_mssql");
        }

        private void connectionStringTextBox_Enter(object sender, EventArgs e)
        {
            this.ProcessEditor.FocusProcess(sender as Control, "mssql_connection_string");
        }

        private void manualLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process process = Process.Start("https://github.com/melrero/EmailParser/wiki/automatedprocess_executefile");
        }

        private void showPasswordsLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start("https://github.com/melrero/EmailParser/wiki/variables");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.querySentenceLink = new LinkLabel();
            this.sqlSentenceTextBox = new TextBox();
            this.connectionGroupBox = new GroupBox();
            this.otherConnectionSettingsLink = new LinkLabel();
            this.manualLink = new LinkLabel();
            this.connectionStringLabel = new Label();
            this.connectionStringTextBox = new TextBox();
            this.showPasswordsLink = new LinkLabel();
            this.passwordsHiddenLabel = new Label();
            this.mainLayoutPanel = new TableLayoutPanel();
            this.sqlSentenceGroupBox = new GroupBox();
            this.showPasswordsPanel = new Panel();
            this.connectionLayoutPanel = new TableLayoutPanel();
            this.connectionGroupBox.SuspendLayout();
            this.mainLayoutPanel.SuspendLayout();
            this.sqlSentenceGroupBox.SuspendLayout();
            this.showPasswordsPanel.SuspendLayout();
            this.connectionLayoutPanel.SuspendLayout();
            base.SuspendLayout();
            this.querySentenceLink.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.querySentenceLink.AutoSize = true;
            this.querySentenceLink.Location = new Point(0x4ce, 0x87);
            this.querySentenceLink.Margin = new Padding(5);
            this.querySentenceLink.Name = "m_mssqlQuerySentenceLink";
            this.querySentenceLink.Size = new Size(0x22f, 0x19);
            this.querySentenceLink.TabIndex = 0x3e;
            this.querySentenceLink.TabStop = true;
            this.querySentenceLink.Text = "C\x00f3mo formar una sentencia SQL para MS SQL Server";
            this.querySentenceLink.LinkClicked += new LinkLabelLinkClickedEventHandler(this.querySentenceLink_LinkClicked);
            this.sqlSentenceTextBox.AcceptsTab = true;
            this.sqlSentenceTextBox.AllowDrop = true;
            this.sqlSentenceTextBox.Dock = DockStyle.Fill;
            this.sqlSentenceTextBox.Font = new Font("Consolas", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.sqlSentenceTextBox.Location = new Point(10, 0x22);
            this.sqlSentenceTextBox.Multiline = true;
            this.sqlSentenceTextBox.Name = "m_mssql_sql_sentence";
            this.sqlSentenceTextBox.ScrollBars = ScrollBars.Vertical;
            this.sqlSentenceTextBox.Size = new Size(0x702, 0x227);
            this.sqlSentenceTextBox.TabIndex = 0x3b;
            this.sqlSentenceTextBox.TextChanged += new EventHandler(this.sqlSentenceTextBox_TextChanged);
            this.sqlSentenceTextBox.Enter += new EventHandler(this.sqlSentenceTextBox_Enter);
            this.connectionGroupBox.AutoSize = true;
            this.connectionGroupBox.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.connectionGroupBox.BackgroundImageLayout = ImageLayout.Center;
            this.connectionGroupBox.Controls.Add(this.connectionLayoutPanel);
            this.connectionGroupBox.Dock = DockStyle.Fill;
            this.connectionGroupBox.Location = new Point(10, 10);
            this.connectionGroupBox.Margin = new Padding(10);
            this.connectionGroupBox.Name = "m_mssqlConnectionGroupBox";
            this.connectionGroupBox.Padding = new Padding(10);
            this.connectionGroupBox.Size = new Size(0x716, 0x126);
            this.connectionGroupBox.TabIndex = 0x3a;
            this.connectionGroupBox.TabStop = false;
            this.connectionGroupBox.Text = "Par\x00e1metros de conexi\x00f3n a la base de datos MS SQL";
            this.otherConnectionSettingsLink.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.otherConnectionSettingsLink.AutoSize = true;
            this.otherConnectionSettingsLink.Location = new Point(0x381, 0xd7);
            this.otherConnectionSettingsLink.Margin = new Padding(5);
            this.otherConnectionSettingsLink.Name = "m_mssqlQueryOtherConnectionSettingsLink";
            this.otherConnectionSettingsLink.Size = new Size(0x37c, 0x19);
            this.otherConnectionSettingsLink.TabIndex = 0x27;
            this.otherConnectionSettingsLink.TabStop = true;
            this.otherConnectionSettingsLink.Text = "C\x00f3mo consultar otras propiedades disponibles (ConnectionString):";
            this.otherConnectionSettingsLink.LinkClicked += new LinkLabelLinkClickedEventHandler(this.otherConnectionSettingsLink_LinkClicked);
            this.manualLink.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.manualLink.AutoSize = true;
            this.manualLink.Location = new Point(0x5dc, 0xaf);
            this.manualLink.Margin = new Padding(5);
            this.manualLink.Name = "m_mssqlManualLink";
            this.manualLink.Size = new Size(0x121, 0x19);
            this.manualLink.TabIndex = 0x26;
            this.manualLink.TabStop = true;
            this.manualLink.Text = "Ir al manual correspondiente";
            this.manualLink.LinkClicked += new LinkLabelLinkClickedEventHandler(this.manualLink_LinkClicked);
            this.connectionStringLabel.AutoSize = true;
            this.connectionStringLabel.Location = new Point(5, 5);
            this.connectionStringLabel.Margin = new Padding(5);
            this.connectionStringLabel.Name = "label1";
            this.connectionStringLabel.Size = new Size(180, 0x19);
            this.connectionStringLabel.TabIndex = 0x25;
            this.connectionStringLabel.Text = "Cadena de conexi\x00f3n:";
            this.connectionStringTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.connectionStringTextBox.Font = new Font("Consolas", 9.75f);
            this.connectionStringTextBox.Location = new Point(0xc3, 5);
            this.connectionStringTextBox.Margin = new Padding(5);
            this.connectionStringTextBox.Multiline = true;
            this.connectionStringTextBox.Name = "m_mssqlConnectionString";
            this.connectionStringTextBox.Size = new Size(0x63a, 120);
            this.connectionStringTextBox.TabIndex = 0x24;
            this.connectionStringTextBox.Enter += new EventHandler(this.connectionStringTextBox_Enter);
            this.showPasswordsLink.AutoSize = true;
            this.showPasswordsLink.Dock = DockStyle.Fill;
            this.showPasswordsLink.Location = new Point(0, 0);
            this.showPasswordsLink.Name = "linkLabel1";
            this.showPasswordsLink.Size = new Size(0x5e, 0x19);
            this.showPasswordsLink.TabIndex = 0x42;
            this.showPasswordsLink.TabStop = true;
            this.showPasswordsLink.Text = "\x0098ste password";
            this.showPasswordsLink.Visible = false;
            this.showPasswordsLink.LinkClicked += new LinkLabelLinkClickedEventHandler(this.showPasswordsLink_LinkClicked);
            this.passwordsHiddenLabel.AutoSize = true;
            this.passwordsHiddenLabel.Dock = DockStyle.Fill;
            this.passwordsHiddenLabel.ForeColor = Color.Red;
            this.passwordsHiddenLabel.Location = new Point(3, 0x3a1);
            this.passwordsHiddenLabel.Name = "label2";
            this.passwordsHiddenLabel.Size = new Size(0x724, 0x19);
            this.passwordsHiddenLabel.TabIndex = 0x41;
            this.passwordsHiddenLabel.Text = "Las contrase\x00f1as est\x00e1n ofuscadas con * en esta ventana por seguridad. Pulsa en este texto en rojo para hacerlas visibles";
            this.passwordsHiddenLabel.Visible = false;
            this.mainLayoutPanel.ColumnCount = 1;
            this.mainLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            this.mainLayoutPanel.Controls.Add(this.connectionGroupBox, 0, 0);
            this.mainLayoutPanel.Controls.Add(this.passwordsHiddenLabel, 0, 2);
            this.mainLayoutPanel.Controls.Add(this.sqlSentenceGroupBox, 0, 1);
            this.mainLayoutPanel.Controls.Add(this.showPasswordsPanel, 0, 3);
            this.mainLayoutPanel.Dock = DockStyle.Fill;
            this.mainLayoutPanel.Location = new Point(0, 0);
            this.mainLayoutPanel.Name = "tableLayoutPanel1";
            this.mainLayoutPanel.RowCount = 4;
            this.mainLayoutPanel.RowStyles.Add(new RowStyle());
            this.mainLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            this.mainLayoutPanel.RowStyles.Add(new RowStyle());
            this.mainLayoutPanel.RowStyles.Add(new RowStyle());
            this.mainLayoutPanel.Size = new Size(0x72a, 0x3d9);
            this.mainLayoutPanel.TabIndex = 0x44;
            this.sqlSentenceGroupBox.Controls.Add(this.sqlSentenceTextBox);
            this.sqlSentenceGroupBox.Dock = DockStyle.Fill;
            this.sqlSentenceGroupBox.Location = new Point(10, 0x144);
            this.sqlSentenceGroupBox.Margin = new Padding(10);
            this.sqlSentenceGroupBox.Name = "ProcessErrmailGroupBox";
            this.sqlSentenceGroupBox.Padding = new Padding(10);
            this.sqlSentenceGroupBox.Size = new Size(0x716, 0x253);
            this.sqlSentenceGroupBox.TabIndex = 0x3b;
            this.sqlSentenceGroupBox.TabStop = false;
            this.sqlSentenceGroupBox.Text = "Sentencia SQL";
            this.showPasswordsPanel.AutoSize = true;
            this.showPasswordsPanel.Controls.Add(this.showPasswordsLink);
            this.showPasswordsPanel.Dock = DockStyle.Fill;
            this.showPasswordsPanel.Location = new Point(3, 0x3bd);
            this.showPasswordsPanel.Name = "panel2";
            this.showPasswordsPanel.Size = new Size(0x724, 0x19);
            this.showPasswordsPanel.TabIndex = 0x42;
            this.connectionLayoutPanel.AutoSize = true;
            this.connectionLayoutPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.connectionLayoutPanel.ColumnCount = 2;
            this.connectionLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            this.connectionLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            this.connectionLayoutPanel.Controls.Add(this.querySentenceLink, 1, 1);
            this.connectionLayoutPanel.Controls.Add(this.connectionStringLabel, 0, 0);
            this.connectionLayoutPanel.Controls.Add(this.connectionStringTextBox, 1, 0);
            this.connectionLayoutPanel.Controls.Add(this.manualLink, 1, 2);
            this.connectionLayoutPanel.Controls.Add(this.otherConnectionSettingsLink, 1, 3);
            this.connectionLayoutPanel.Dock = DockStyle.Fill;
            this.connectionLayoutPanel.Location = new Point(10, 0x22);
            this.connectionLayoutPanel.Name = "tableLayoutPanel2";
            this.connectionLayoutPanel.RowCount = 4;
            this.connectionLayoutPanel.RowStyles.Add(new RowStyle());
            this.connectionLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 40f));
            this.connectionLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 40f));
            this.connectionLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 40f));
            this.connectionLayoutPanel.Size = new Size(0x702, 250);
            this.connectionLayoutPanel.TabIndex = 0x28;
            base.AutoScaleMode = AutoScaleMode.Inherit;
            base.BackColor = SystemColors.Window;
            base.Controls.Add(this.mainLayoutPanel);
            base.Name = "AutomatedProcessMsSQL";
            base.Size = new Size(0x72a, 0x3d9);
            this.connectionGroupBox.ResumeLayout(false);
            this.connectionGroupBox.PerformLayout();
            this.mainLayoutPanel.ResumeLayout(false);
            this.mainLayoutPanel.PerformLayout();
            this.sqlSentenceGroupBox.ResumeLayout(false);
            this.sqlSentenceGroupBox.PerformLayout();
            this.showPasswordsPanel.ResumeLayout(false);
            this.showPasswordsPanel.PerformLayout();
            this.connectionLayoutPanel.ResumeLayout(false);
            this.connectionLayoutPanel.PerformLayout();
            base.ResumeLayout(false);
        }
    }
}
