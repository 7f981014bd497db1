/*
 * A WinForms control edits a MySQL server address, port, credentials, database name and SQL
 * statement, and converts them to and from an AutomatedProcessMySQL object. TW reads the controls
 * into a new object, and GW copies an object's fields back into the controls and then refreshes
 * the wildcard warning. The "Default" checkbox pins the port to 3306 and locks it, and each text
 * box reports focus through U with a one-letter code. VP holds two ED values and reads or writes
 * byte fields that carry a 2-byte length prefix.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using EmailParser.Logic.AutomatedProcesses;

namespace A
{
    /// <summary>
    /// Configuration control for a MySQL-backed automated parser process.
    /// </summary>
    public class AutomatedProcessMySqlControl : UserControl
    {
        /// <summary>
        /// Must be assigned before any of the five text boxes gets focus, because each Enter
        /// handler calls U.V without a null check.
        /// </summary>
        public AutomatedProcessSettings U;
        private IContainer components;
        private GroupBox groupBoxConnection;
        private CheckBox checkBoxDefaultPort;
        private Label labelPort;
        private NumericUpDown numericUpDownPort;
        private Label labelUserName;
        private Label labelPassword;
        private Label labelDatabase;
        private Label labelServer;
        private TextBox textBoxDatabase;
        private TextBox textBoxPassword;
        private TextBox textBoxUserName;
        private TextBox textBoxServer;
        private Label labelWildcardWarning;
        private LinkLabel linkLabelWildcardHelp;
        private TableLayoutPanel tableLayoutPanelMain;
        private GroupBox groupBoxSqlSentence;
        private ContextMenuStrip contextMenuStripFields;
        private ToolStripMenuItem toolStripMenuItemSubject;
        private ToolStripMenuItem toolStripMenuItemSender;
        private ToolStripMenuItem toolStripMenuItemDate;
        private ToolStripMenuItem toolStripMenuItemBody;
        private ToolStripMenuItem toolStripMenuItemAttachments;
        private TextBox textBoxSqlSentence;
        private TableLayoutPanel tableLayoutPanelConnection;
        private FlowLayoutPanel flowLayoutPanelPort;
        private LinkLabel linkLabelSqlHelp;
        private FlowLayoutPanel flowLayoutPanelWarning;

        private void checkBoxDefaultPort_CheckedChanged(object sender, EventArgs e)
        {
            // Locking the box while it holds 3306 keeps TW from returning any other port when the
            // default is chosen.
            if (checkBoxDefaultPort.Checked)
            {
                numericUpDownPort.Enabled = false;
                numericUpDownPort.Value = new decimal(3306);
                return;
            }
            numericUpDownPort.Enabled = true;
        }
        public AutomatedProcessMySqlControl()
        {
            InitializeComponent();
            // The checkbox starts unchecked, so this raises CheckedChanged; the explicit
            // UpdatePortState call then sets the same state again.
            checkBoxDefaultPort.Checked = true;
            UpdatePortState(null, null);
            textBoxSqlSentence.Text = NB.SampleSQLSentence;
        }
        public AutomatedProcessMySQL TW()
        {
            // Port values always fall between 1 and 65535, because the NumericUpDown limits set in
            // InitializeComponent keep them in that range.
            return new AutomatedProcessMySQL()
            {
                server_address = textBoxServer.Text,
                server_port = Convert.ToInt32(numericUpDownPort.Value),
                user_name = textBoxUserName.Text,
                password = textBoxPassword.Text,
                database_name = textBoxDatabase.Text,
                sql_sentence = textBoxSqlSentence.Text
            };
        }
        public void GW(AutomatedProcessMySQL process)
        {
            // A null process returns at once and leaves every control as it was.
            if (process == null)
            {
                return;
            }
            textBoxServer.Text = process.server_address;
            // NumericUpDown throws ArgumentOutOfRangeException for a stored port outside 1 to
            // 65535; the checkbox state is not changed here.
            numericUpDownPort.Value = Convert.ToDecimal(process.server_port);
            textBoxUserName.Text = process.user_name;
            textBoxPassword.Text = process.password;
            textBoxDatabase.Text = process.database_name;
            textBoxSqlSentence.Text = process.sql_sentence;
            UpdateWildcardWarning();
        }
        private void UpdateWildcardWarning()
        {
            int idx1 = textBoxSqlSentence.Text.IndexOf("{parser.folder}", StringComparison.OrdinalIgnoreCase);
            int idx2 = textBoxSqlSentence.Text.IndexOf("{parser.descendant_folders}", StringComparison.OrdinalIgnoreCase);
            // The warning changes only when both tags appear and the descendant tag starts more
            // than six characters after the folder tag. Otherwise the current visibility stays as
            // it is.
            if (idx2 >= 0 && idx1 >= 0 && idx2 > idx1 + 6)
            {
                // Searches the text from idx1 + 6 up to just before idx2. With idx1 = 10 and idx2
                // = 40, that is 24 characters starting at index 16.
                if (textBoxSqlSentence.Text.Substring(idx1 + 6, idx2 - idx1 - 6).IndexOf('*') >= 0)
                {
                    linkLabelWildcardHelp.Visible = true;
                    labelWildcardWarning.Visible = true;
                }
                else
                {
                    linkLabelWildcardHelp.Visible = false;
                    labelWildcardWarning.Visible = false;
                }
            }
        }
        private void UpdatePortState(object sender, EventArgs e)
        {
            if (checkBoxDefaultPort.Checked)
            {
                numericUpDownPort.Value = new decimal(3306);
                numericUpDownPort.Enabled = false;
            }
            else
            {
                numericUpDownPort.Enabled = true;
            }
        }
        private void linkLabelSqlHelp_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start("https://www.w3schools.com/sql/default.asp");
        }

        private void linkLabelWildcardHelp_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start("https://docs.example/:x:/s/parser/wildcard-folders");
        }
        private void textBoxServer_Enter(object sender, EventArgs e)
        {
            U.V(sender as Control, "C");
        }
        private void textBoxUserName_Enter(object sender, EventArgs e)
        {
            U.V(sender as Control, "U");
        }
        private void textBoxDatabase_Enter(object sender, EventArgs e)
        {
            U.V(sender as Control, "D");
        }
        private void textBoxPassword_Enter(object sender, EventArgs e)
        {
            U.V(sender as Control, "T");
        }
        private void textBoxSqlSentence_Enter(object sender, EventArgs e)
        {
            U.V(sender as Control, "S");
        }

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

        /// <summary>
        /// The main table puts the connection group in row 0, the SQL text in row 1, which takes
        /// all spare height, and the warning strip in row 2.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            groupBoxConnection = new GroupBox();
            linkLabelWildcardHelp = new LinkLabel();
            labelWildcardWarning = new Label();
            checkBoxDefaultPort = new CheckBox();
            labelPort = new Label();
            numericUpDownPort = new NumericUpDown();
            labelUserName = new Label();
            labelPassword = new Label();
            labelDatabase = new Label();
            labelServer = new Label();
            textBoxDatabase = new TextBox();
            textBoxPassword = new TextBox();
            textBoxUserName = new TextBox();
            textBoxServer = new TextBox();
            tableLayoutPanelMain = new TableLayoutPanel();
            groupBoxSqlSentence = new GroupBox();
            textBoxSqlSentence = new TextBox();
            contextMenuStripFields = new ContextMenuStrip(components);
            toolStripMenuItemSubject = new ToolStripMenuItem();
            toolStripMenuItemSender = new ToolStripMenuItem();
            toolStripMenuItemDate = new ToolStripMenuItem();
            toolStripMenuItemBody = new ToolStripMenuItem();
            toolStripMenuItemAttachments = new ToolStripMenuItem();
            tableLayoutPanelConnection = new TableLayoutPanel();
            flowLayoutPanelPort = new FlowLayoutPanel();
            flowLayoutPanelWarning = new FlowLayoutPanel();
            linkLabelSqlHelp = new LinkLabel();
            groupBoxConnection.SuspendLayout();
            ((ISupportInitialize)numericUpDownPort).BeginInit();
            tableLayoutPanelMain.SuspendLayout();
            groupBoxSqlSentence.SuspendLayout();
            contextMenuStripFields.SuspendLayout();
            tableLayoutPanelConnection.SuspendLayout();
            flowLayoutPanelPort.SuspendLayout();
            flowLayoutPanelWarning.SuspendLayout();
            SuspendLayout();
            // 
            // groupBoxConnection
            // 
            groupBoxConnection.AutoSize = true;
            groupBoxConnection.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            groupBoxConnection.BackgroundImageLayout = ImageLayout.Center;
            groupBoxConnection.Controls.Add(tableLayoutPanelConnection);
            groupBoxConnection.Dock = DockStyle.Fill;
            groupBoxConnection.Location = new Point(10, 10);
            groupBoxConnection.Margin = new Padding(10);
            groupBoxConnection.Name = "groupBoxConnection";
            groupBoxConnection.Padding = new Padding(10);
            groupBoxConnection.Size = new Size(1708, 132);
            groupBoxConnection.TabIndex = 52;
            groupBoxConnection.TabStop = false;
            groupBoxConnection.Text = "Connection";
            // 
            // linkLabelWildcardHelp
            // 
            linkLabelWildcardHelp.AutoSize = true;
            linkLabelWildcardHelp.Dock = DockStyle.Fill;
            linkLabelWildcardHelp.Location = new Point(1344, 0);
            linkLabelWildcardHelp.Name = "linkLabelWildcardHelp";
            linkLabelWildcardHelp.Size = new Size(94, 35);
            linkLabelWildcardHelp.TabIndex = 60;
            linkLabelWildcardHelp.TabStop = true;
            linkLabelWildcardHelp.Text = "More info";
            linkLabelWildcardHelp.TextAlign = ContentAlignment.MiddleLeft;
            linkLabelWildcardHelp.Visible = false;
            linkLabelWildcardHelp.LinkClicked += new LinkLabelLinkClickedEventHandler(linkLabelWildcardHelp_LinkClicked);
            // 
            // labelWildcardWarning
            // 
            labelWildcardWarning.AutoSize = true;
            labelWildcardWarning.ForeColor = Color.Red;
            labelWildcardWarning.Location = new Point(5, 5);
            labelWildcardWarning.Margin = new Padding(5);
            labelWildcardWarning.Name = "labelWildcardWarning";
            labelWildcardWarning.Size = new Size(1331, 25);
            labelWildcardWarning.TabIndex = 59;
            labelWildcardWarning.Text = "The folder path contains wildcards.";
            labelWildcardWarning.Visible = false;
            // 
            // checkBoxDefaultPort
            // 
            checkBoxDefaultPort.AutoSize = true;
            checkBoxDefaultPort.Location = new Point(119, 5);
            checkBoxDefaultPort.Margin = new Padding(5);
            checkBoxDefaultPort.Name = "checkBoxDefaultPort";
            checkBoxDefaultPort.Size = new Size(109, 29);
            checkBoxDefaultPort.TabIndex = 46;
            checkBoxDefaultPort.Text = "Default";
            checkBoxDefaultPort.UseVisualStyleBackColor = true;
            checkBoxDefaultPort.CheckedChanged += new EventHandler(checkBoxDefaultPort_CheckedChanged);
            // 
            // labelPort
            // 
            labelPort.AutoSize = true;
            labelPort.Location = new Point(5, 46);
            labelPort.Margin = new Padding(5);
            labelPort.Name = "labelPort";
            labelPort.Size = new Size(51, 25);
            labelPort.TabIndex = 45;
            labelPort.Text = "Port:";
            // 
            // numericUpDownPort
            // 
            numericUpDownPort.AutoSize = true;
            numericUpDownPort.Location = new Point(5, 5);
            numericUpDownPort.Margin = new Padding(5);
            numericUpDownPort.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            numericUpDownPort.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            numericUpDownPort.Name = "numericUpDownPort";
            numericUpDownPort.Size = new Size(104, 31);
            numericUpDownPort.TabIndex = 44;
            numericUpDownPort.Value = new decimal(new int[] { 3306, 0, 0, 0 });
            // 
            // labelUserName
            // 
            labelUserName.AutoSize = true;
            labelUserName.Location = new Point(547, 5);
            labelUserName.Margin = new Padding(5);
            labelUserName.Name = "labelUserName";
            labelUserName.Size = new Size(57, 25);
            labelUserName.TabIndex = 43;
            labelUserName.Text = "User:";
            // 
            // labelPassword
            // 
            labelPassword.AutoSize = true;
            labelPassword.Location = new Point(547, 46);
            labelPassword.Margin = new Padding(5);
            labelPassword.Name = "labelPassword";
            labelPassword.Size = new Size(106, 25);
            labelPassword.TabIndex = 42;
            labelPassword.Text = "Password:";
            // 
            // labelDatabase
            // 
            labelDatabase.AutoSize = true;
            labelDatabase.Location = new Point(1120, 5);
            labelDatabase.Margin = new Padding(5);
            labelDatabase.Name = "labelDatabase";
            labelDatabase.Size = new Size(104, 25);
            labelDatabase.TabIndex = 41;
            labelDatabase.Text = "Database:";
            // 
            // labelServer
            // 
            labelServer.AutoSize = true;
            labelServer.Location = new Point(5, 5);
            labelServer.Margin = new Padding(5);
            labelServer.Name = "labelServer";
            labelServer.Size = new Size(75, 25);
            labelServer.TabIndex = 40;
            labelServer.Text = "Server:";
            // 
            // textBoxDatabase
            // 
            textBoxDatabase.Dock = DockStyle.Fill;
            textBoxDatabase.Location = new Point(1234, 5);
            textBoxDatabase.Margin = new Padding(5);
            textBoxDatabase.Name = "textBoxDatabase";
            textBoxDatabase.Size = new Size(449, 31);
            textBoxDatabase.TabIndex = 39;
            textBoxDatabase.Enter += new EventHandler(textBoxDatabase_Enter);
            // 
            // textBoxPassword
            // 
            textBoxPassword.Dock = DockStyle.Fill;
            textBoxPassword.Location = new Point(663, 46);
            textBoxPassword.Margin = new Padding(5);
            textBoxPassword.Name = "textBoxPassword";
            textBoxPassword.PasswordChar = '*';
            textBoxPassword.Size = new Size(447, 31);
            textBoxPassword.TabIndex = 38;
            textBoxPassword.Enter += new EventHandler(textBoxPassword_Enter);
            // 
            // textBoxUserName
            // 
            textBoxUserName.Dock = DockStyle.Fill;
            textBoxUserName.Location = new Point(663, 5);
            textBoxUserName.Margin = new Padding(5);
            textBoxUserName.Name = "textBoxUserName";
            textBoxUserName.Size = new Size(447, 31);
            textBoxUserName.TabIndex = 37;
            textBoxUserName.Enter += new EventHandler(textBoxUserName_Enter);
            // 
            // textBoxServer
            // 
            textBoxServer.Dock = DockStyle.Fill;
            textBoxServer.Location = new Point(90, 5);
            textBoxServer.Margin = new Padding(5);
            textBoxServer.Name = "textBoxServer";
            textBoxServer.Size = new Size(447, 31);
            textBoxServer.TabIndex = 36;
            textBoxServer.Enter += new EventHandler(textBoxServer_Enter);
            // 
            // tableLayoutPanelMain
            // 
            tableLayoutPanelMain.ColumnCount = 1;
            tableLayoutPanelMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanelMain.Controls.Add(groupBoxConnection, 0, 0);
            tableLayoutPanelMain.Controls.Add(flowLayoutPanelWarning, 0, 2);
            tableLayoutPanelMain.Controls.Add(groupBoxSqlSentence, 0, 1);
            tableLayoutPanelMain.Dock = DockStyle.Fill;
            tableLayoutPanelMain.Location = new Point(0, 0);
            tableLayoutPanelMain.Name = "tableLayoutPanelMain";
            tableLayoutPanelMain.RowCount = 3;
            tableLayoutPanelMain.RowStyles.Add(new RowStyle());
            tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanelMain.RowStyles.Add(new RowStyle());
            tableLayoutPanelMain.Size = new Size(1728, 971);
            tableLayoutPanelMain.TabIndex = 62;
            // 
            // groupBoxSqlSentence
            // 
            groupBoxSqlSentence.Controls.Add(textBoxSqlSentence);
            groupBoxSqlSentence.Dock = DockStyle.Fill;
            groupBoxSqlSentence.Location = new Point(10, 162);
            groupBoxSqlSentence.Margin = new Padding(10);
            groupBoxSqlSentence.Name = "groupBoxSqlSentence";
            groupBoxSqlSentence.Padding = new Padding(10);
            groupBoxSqlSentence.Size = new Size(1708, 758);
            groupBoxSqlSentence.TabIndex = 53;
            groupBoxSqlSentence.TabStop = false;
            groupBoxSqlSentence.Text = "S";
            // 
            // textBoxSqlSentence
            // 
            textBoxSqlSentence.AcceptsReturn = true;
            textBoxSqlSentence.AcceptsTab = true;
            textBoxSqlSentence.Dock = DockStyle.Fill;
            textBoxSqlSentence.Font = new Font("Consolas", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            textBoxSqlSentence.Location = new Point(10, 34);
            textBoxSqlSentence.Multiline = true;
            textBoxSqlSentence.Name = "textBoxSqlSentence";
            textBoxSqlSentence.ScrollBars = ScrollBars.Vertical;
            textBoxSqlSentence.Size = new Size(1688, 714);
            textBoxSqlSentence.TabIndex = 54;
            textBoxSqlSentence.Enter += new EventHandler(textBoxSqlSentence_Enter);
            // 
            // contextMenuStripFields
            // 
            contextMenuStripFields.ImageScalingSize = new Size(32, 32);
            contextMenuStripFields.Items.AddRange(new ToolStripItem[] {
            toolStripMenuItemSubject,
            toolStripMenuItemSender,
            toolStripMenuItemDate,
            toolStripMenuItemBody,
            toolStripMenuItemAttachments});
            contextMenuStripFields.Name = "contextMenuStripFields";
            contextMenuStripFields.Size = new Size(330, 194);
            // 
            // toolStripMenuItemSubject
            // 
            toolStripMenuItemSubject.Name = "Subject";
            toolStripMenuItemSubject.Size = new Size(329, 38);
            toolStripMenuItemSubject.Text = "Subject";
            // 
            // toolStripMenuItemSender
            // 
            toolStripMenuItemSender.Name = "Sender";
            toolStripMenuItemSender.Size = new Size(329, 38);
            toolStripMenuItemSender.Text = "Sender";
            // 
            // toolStripMenuItemDate
            // 
            toolStripMenuItemDate.Name = "Date";
            toolStripMenuItemDate.Size = new Size(329, 38);
            toolStripMenuItemDate.Text = "Date";
            // 
            // toolStripMenuItemBody
            // 
            toolStripMenuItemBody.Name = "Body";
            toolStripMenuItemBody.Size = new Size(329, 38);
            toolStripMenuItemBody.Text = "Body";
            // 
            // toolStripMenuItemAttachments
            // 
            toolStripMenuItemAttachments.Name = "Attachments";
            toolStripMenuItemAttachments.Size = new Size(329, 38);
            toolStripMenuItemAttachments.Text = "Attachments";
            // 
            // tableLayoutPanelConnection
            // 
            tableLayoutPanelConnection.AutoSize = true;
            tableLayoutPanelConnection.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tableLayoutPanelConnection.ColumnCount = 6;
            tableLayoutPanelConnection.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanelConnection.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
            tableLayoutPanelConnection.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanelConnection.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
            tableLayoutPanelConnection.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanelConnection.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
            tableLayoutPanelConnection.Controls.Add(labelServer, 0, 0);
            tableLayoutPanelConnection.Controls.Add(textBoxServer, 1, 0);
            tableLayoutPanelConnection.Controls.Add(labelUserName, 2, 0);
            tableLayoutPanelConnection.Controls.Add(textBoxUserName, 3, 0);
            tableLayoutPanelConnection.Controls.Add(labelDatabase, 4, 0);
            tableLayoutPanelConnection.Controls.Add(labelPort, 0, 1);
            tableLayoutPanelConnection.Controls.Add(textBoxDatabase, 5, 0);
            tableLayoutPanelConnection.Controls.Add(flowLayoutPanelPort, 1, 1);
            tableLayoutPanelConnection.Controls.Add(labelPassword, 2, 1);
            tableLayoutPanelConnection.Controls.Add(textBoxPassword, 3, 1);
            tableLayoutPanelConnection.Controls.Add(linkLabelSqlHelp, 5, 1);
            tableLayoutPanelConnection.Dock = DockStyle.Fill;
            tableLayoutPanelConnection.Location = new Point(10, 34);
            tableLayoutPanelConnection.Name = "tableLayoutPanelConnection";
            tableLayoutPanelConnection.RowCount = 2;
            tableLayoutPanelConnection.RowStyles.Add(new RowStyle());
            tableLayoutPanelConnection.RowStyles.Add(new RowStyle());
            tableLayoutPanelConnection.Size = new Size(1688, 88);
            tableLayoutPanelConnection.TabIndex = 61;
            // 
            // flowLayoutPanelPort
            // 
            flowLayoutPanelPort.AutoSize = true;
            flowLayoutPanelPort.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            flowLayoutPanelPort.Controls.Add(numericUpDownPort);
            flowLayoutPanelPort.Controls.Add(checkBoxDefaultPort);
            flowLayoutPanelPort.Location = new Point(88, 44);
            flowLayoutPanelPort.Name = "flowLayoutPanelPort";
            flowLayoutPanelPort.Size = new Size(233, 41);
            flowLayoutPanelPort.TabIndex = 60;
            // 
            // flowLayoutPanelWarning
            // 
            flowLayoutPanelWarning.AutoSize = true;
            flowLayoutPanelWarning.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            flowLayoutPanelWarning.Controls.Add(labelWildcardWarning);
            flowLayoutPanelWarning.Controls.Add(linkLabelWildcardHelp);
            flowLayoutPanelWarning.Dock = DockStyle.Fill;
            flowLayoutPanelWarning.Location = new Point(3, 933);
            flowLayoutPanelWarning.Name = "flowLayoutPanelWarning";
            flowLayoutPanelWarning.Size = new Size(1722, 35);
            flowLayoutPanelWarning.TabIndex = 61;
            // 
            // linkLabelSqlHelp
            // 
            linkLabelSqlHelp.Dock = DockStyle.Fill;
            linkLabelSqlHelp.Location = new Point(1232, 41);
            linkLabelSqlHelp.Name = "linkLabelSqlHelp";
            linkLabelSqlHelp.Size = new Size(453, 47);
            linkLabelSqlHelp.TabIndex = 56;
            linkLabelSqlHelp.TabStop = true;
            linkLabelSqlHelp.Text = "SQL reference";
            linkLabelSqlHelp.LinkClicked += new LinkLabelLinkClickedEventHandler(linkLabelSqlHelp_LinkClicked);
            // 
            // AutomatedProcessMySqlControl
            // 
            AutoScaleMode = AutoScaleMode.Inherit;
            Controls.Add(tableLayoutPanelMain);
            Name = "AutomatedProcessMySqlControl";
            Size = new Size(1728, 971);
            groupBoxConnection.ResumeLayout(false);
            groupBoxConnection.PerformLayout();
            ((ISupportInitialize)numericUpDownPort).EndInit();
            tableLayoutPanelMain.ResumeLayout(false);
            tableLayoutPanelMain.PerformLayout();
            groupBoxSqlSentence.ResumeLayout(false);
            groupBoxSqlSentence.PerformLayout();
            contextMenuStripFields.ResumeLayout(false);
            tableLayoutPanelConnection.ResumeLayout(false);
            tableLayoutPanelConnection.PerformLayout();
            flowLayoutPanelPort.ResumeLayout(false);
            flowLayoutPanelPort.PerformLayout();
            flowLayoutPanelWarning.ResumeLayout(false);
            flowLayoutPanelWarning.PerformLayout();
            ResumeLayout(false);
        }
    }

    internal class VP : EP
    {
        internal readonly ED W;
        internal readonly ED Y;
        internal VP(bool isOutgoing, ED first, ED second) : base(isOutgoing)
        {
            this.W = first;
            this.Y = second;
        }
        /// <summary>
        /// Read-only aliases for W and Y, in that order.
        /// </summary>
        internal ED C { get { return W; } }
        internal ED M { get { return Y; } }
        internal static int R(byte[] source, byte[] buffer, int offset)
        {
            // BitConverter writes the length in the machine's byte order. Z reads it back with the
            // same convention.
            byte[] lengthBytes = new byte[2];
            // A source longer than 32767 bytes wraps to a negative short here, and Z rejects any
            // negative length.
            lengthBytes = BitConverter.GetBytes((short)source.Length);
            // The buffer needs room for 2 + source.Length bytes from offset, or CopyTo throws.
            lengthBytes.CopyTo(buffer, offset);
            offset += 2;
            source.CopyTo(buffer, offset);
            offset += source.Length;
            // Writing 5 bytes at offset 3 fills bytes 3–4 with the length and 5–9 with the data,
            // and returns 10.
            return offset;
        }
        internal static byte[] Z(byte[] buffer, ref int offset)
        {
            // The offset must leave at least two bytes for the length prefix.
            if (offset < 0 || offset > buffer.Length - 2)
            {
                throw new ArgumentOutOfRangeException("offset");
            }
            int length = BitConverter.ToInt16(buffer, offset);
            offset += 2;
            // A negative length, or one that runs past the end of the buffer, is rejected before
            // anything is copied.
            if (length < 0 || length > buffer.Length - offset)
            {
                throw new ArgumentException("Field length exceeds the available data.", "buffer");
            }
            byte[] result = new byte[length];
            Array.Copy(buffer, offset, result, 0, length);
            // The caller's offset moves forward by 2 + length, so repeated calls read fields one
            // after another.
            offset += length;
            return result;
        }
        internal static VP N(byte[] data)
        {
            // Reading starts at byte 3, so the first three bytes are skipped. Both fields are
            // wrapped with the same first ED argument, and the new VP is created with isOutgoing
            // set to false.
            int offset = 3;
            byte[] first = Z(data, ref offset);
            byte[] second = Z(data, ref offset);
            return new VP(false, new ED(1, first), new ED(1, second));
        }
    }
}
