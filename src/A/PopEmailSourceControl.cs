/*
 * A WinForms panel for editing a POP mail source. LoadSource copies an EmailSourcePOP into the
 * text boxes, port spinner and two check boxes, and GetSource builds a new EmailSourcePOP from
 * them. The two check-box handlers hold the port at 110 or 995 and lock the spinner while the
 * default-port option is on. GetFieldValues and SetFieldValues move the four text fields as a
 * string array, and the short-named members forward to the public methods.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;

namespace A
{
    public class PopEmailSourceControl : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        private Label portLabel;
        private Label emailAddressLabel;
        private TextBox emailAddressTextBox;
        private NumericUpDown portNumericUpDown;
        private CheckBox useDefaultPortCheckBox;
        private Label passwordLabel;
        private Label userNameLabel;
        private Label serverAddressLabel;
        private TextBox passwordTextBox;
        private TextBox userNameTextBox;
        private TextBox serverAddressTextBox;
        private CheckBox secureConnectionCheckBox;
        private TableLayoutPanel mainTableLayoutPanel;
        private FlowLayoutPanel optionsFlowLayoutPanel;
        private FlowLayoutPanel portFlowLayoutPanel;

        public PopEmailSourceControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The order of these assignments matters. Setting the two check boxes fires their
        /// CheckedChanged handlers, but only when a value changes, and those handlers can overwrite
        /// the port just loaded. For example, on a new control with both flags true, the secure
        /// handler fires and the port ends at 995, whatever server_port held. NumericUpDown.Value
        /// throws if server_port is outside 1–65535.
        /// </summary>
        public void LoadSource(EmailParser.Logic.EmailSources.EmailSourcePOP source)
        {
            this.emailAddressTextBox.Text = source.email_address;
            serverAddressTextBox.Text = source.server_address;
            userNameTextBox.Text = source.user_name;
            passwordTextBox.Text = source.password;
            this.portNumericUpDown.Value = source.server_port;
            useDefaultPortCheckBox.Checked = source.use_default_port;
            this.secureConnectionCheckBox.Checked = source.secure_connection;
        }

        /// <summary>
        /// server_port is taken from the spinner even when use_default_port is set. The int cast
        /// cannot overflow because the spinner is bounded to 1–65535.
        /// </summary>
        public EmailParser.Logic.EmailSources.EmailSourceBase GetSource()
        {
            return new EmailParser.Logic.EmailSources.EmailSourcePOP()
            {
                email_address = this.emailAddressTextBox.Text,
                server_address = serverAddressTextBox.Text,
                user_name = userNameTextBox.Text,
                password = passwordTextBox.Text,
                use_default_port = useDefaultPortCheckBox.Checked,
                server_port = (int)this.portNumericUpDown.Value,
                secure_connection = this.secureConnectionCheckBox.Checked
            };
        }

        /// <summary>
        /// This handler is passed to BHW.W for the email box and the default-port check box. An
        /// empty user name is first copied from the email address. Then, only if the server box is
        /// still empty and the check on the user name passes, a preset server address is filled in
        /// and secure connection is switched on.
        /// </summary>
        private void AutoFillFields(object sender, EventArgs e)
        {
            if (userNameTextBox.Text.Length == 0)
            {
                userNameTextBox.Text = this.emailAddressTextBox.Text;
            }
            if (BF.W(userNameTextBox.Text, VG.W(27721)) && serverAddressTextBox.Text.Length == 0)
            {
                serverAddressTextBox.Text = VG.W(29640);
                this.secureConnectionCheckBox.Checked = true;
            }
        }

        /// <summary>
        /// The order is fixed as email, server, user name, password, and SetFieldValues reads the
        /// same positions.
        /// </summary>
        public string[] GetFieldValues()
        {
            return new string[]
            {
                this.emailAddressTextBox.Text,
                serverAddressTextBox.Text,
                userNameTextBox.Text,
                passwordTextBox.Text
            };
        }

        /// <summary>
        /// A null array or one with fewer than four entries is ignored, and extra entries are
        /// skipped. An empty entry leaves its box untouched, so only non-empty values overwrite.
        /// </summary>
        public void SetFieldValues(string[] values)
        {
            if (values == null || values.Length < 4)
            {
                return;
            }
            if (values[0].Length > 0)
            {
                this.emailAddressTextBox.Text = values[0];
            }
            if (values[1].Length > 0)
            {
                serverAddressTextBox.Text = values[1];
            }
            if (values[2].Length > 0)
            {
                userNameTextBox.Text = values[2];
            }
            if (values[3].Length > 0)
            {
                passwordTextBox.Text = values[3];
            }
        }

        /// <summary>
        /// An empty list means every checked field passed. Password and port are not validated.
        /// Server and user name need only be non-empty.
        /// </summary>
        public List<Control> GetInvalidControls()
        {
            List<Control> a = new List<Control>();
            if (!this.IsValidEmail(this.emailAddressTextBox.Text))
            {
                a.Add(this.emailAddressTextBox);
            }
            if (serverAddressTextBox.Text.Length == 0)
            {
                a.Add(serverAddressTextBox);
            }
            if (userNameTextBox.Text.Length == 0)
            {
                a.Add(userNameTextBox);
            }
            return a;
        }

        // The names the source editor (EmailSourceSettings) calls.
        public void O(EmailParser.Logic.EmailSources.EmailSourcePOP source) => LoadSource(source);
        public EmailParser.Logic.EmailSources.EmailSourceBase A() => GetSource();
        public List<Control> YW() => GetInvalidControls();
        public string[] UW() => GetFieldValues();
        public void WW(string[] values) => SetFieldValues(values);

        private bool IsValidEmail(string email)
        {
            return OAW.W(email, VG.W(25368));
        }

        /// <summary>
        /// Unchecking unlocks the spinner and keeps its value. Checking locks it at the standard
        /// POP3 port: 995 with a secure connection, otherwise 110.
        /// </summary>
        private void UseDefaultPortCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (!useDefaultPortCheckBox.Checked)
            {
                this.portNumericUpDown.Enabled = true;
                return;
            }
            if (this.secureConnectionCheckBox.Checked)
            {
                this.portNumericUpDown.Enabled = false;
                this.portNumericUpDown.Value = new decimal(995);
                return;
            }
            this.portNumericUpDown.Enabled = false;
            this.portNumericUpDown.Value = new decimal(110);
        }

        /// <summary>
        /// The port is rewritten only while the default-port option is on, so a hand-typed port
        /// survives toggling security. Enabled is never changed here.
        /// </summary>
        private void SecureConnectionCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (this.secureConnectionCheckBox.Checked && useDefaultPortCheckBox.Checked)
            {
                this.portNumericUpDown.Value = new decimal(995);
            }
            if (!this.secureConnectionCheckBox.Checked)
            {
                if (useDefaultPortCheckBox.Checked)
                {
                    this.portNumericUpDown.Value = new decimal(110);
                }
            }
        }

        private void PopEmailSourceControl_Load(object sender, EventArgs e)
        {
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

        /// <summary>
        /// The start state matches the handlers: default port checked, spinner disabled at 110,
        /// secure off. BeginInit and EndInit let the spinner's Minimum, Maximum and Value be set in
        /// any order. Tab order runs email, user name, password, server, port, secure, default
        /// port.
        /// </summary>
        private void InitializeComponent()
        {
            this.portLabel = new Label();
            this.emailAddressLabel = new Label();
            this.emailAddressTextBox = new TextBox();
            this.portNumericUpDown = new NumericUpDown();
            useDefaultPortCheckBox = new CheckBox();
            passwordLabel = new Label();
            userNameLabel = new Label();
            serverAddressLabel = new Label();
            passwordTextBox = new TextBox();
            userNameTextBox = new TextBox();
            serverAddressTextBox = new TextBox();
            this.secureConnectionCheckBox = new CheckBox();
            this.mainTableLayoutPanel = new TableLayoutPanel();
            this.optionsFlowLayoutPanel = new FlowLayoutPanel();
            this.portFlowLayoutPanel = new FlowLayoutPanel();
            ((ISupportInitialize)this.portNumericUpDown).BeginInit();
            this.mainTableLayoutPanel.SuspendLayout();
            this.optionsFlowLayoutPanel.SuspendLayout();
            this.portFlowLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            this.portLabel.AutoSize = true;
            this.portLabel.Dock = DockStyle.Fill;
            this.portLabel.Location = new Point(3, 0);
            this.portLabel.Name = VG.W(29667);
            this.portLabel.Size = new Size(97, 37);
            this.portLabel.TabIndex = 42;
            this.portLabel.Text = VG.W(28101);
            this.portLabel.TextAlign = ContentAlignment.MiddleCenter;
            this.emailAddressLabel.AutoSize = true;
            this.emailAddressLabel.Dock = DockStyle.Fill;
            this.emailAddressLabel.Location = new Point(5, 5);
            this.emailAddressLabel.Margin = new Padding(5);
            this.emailAddressLabel.Name = VG.W(29682);
            this.emailAddressLabel.Size = new Size(148, 31);
            this.emailAddressLabel.TabIndex = 40;
            this.emailAddressLabel.Text = VG.W(27321);
            this.emailAddressLabel.TextAlign = ContentAlignment.MiddleRight;
            this.emailAddressTextBox.Dock = DockStyle.Fill;
            this.emailAddressTextBox.Location = new Point(163, 5);
            this.emailAddressTextBox.Margin = new Padding(5);
            this.emailAddressTextBox.Name = VG.W(29697);
            this.emailAddressTextBox.Size = new Size(926, 31);
            this.emailAddressTextBox.TabIndex = 10;
            BHW.W(this.emailAddressTextBox, new EventHandler(this.AutoFillFields));
            this.portNumericUpDown.Enabled = false;
            this.portNumericUpDown.Location = new Point(106, 3);
            this.portNumericUpDown.Maximum = new decimal(new int[]
            {
                65535,
                0,
                0,
                0
            });
            this.portNumericUpDown.Minimum = new decimal(new int[]
            {
                1,
                0,
                0,
                0
            });
            this.portNumericUpDown.MinimumSize = new Size(130, 0);
            this.portNumericUpDown.Name = VG.W(29752);
            this.portNumericUpDown.Size = new Size(130, 31);
            this.portNumericUpDown.TabIndex = 14;
            this.portNumericUpDown.Value = new decimal(new int[]
            {
                110,
                0,
                0,
                0
            });
            this.useDefaultPortCheckBox.AutoSize = true;
            this.useDefaultPortCheckBox.Checked = true;
            this.useDefaultPortCheckBox.CheckState = CheckState.Checked;
            this.useDefaultPortCheckBox.Dock = DockStyle.Fill;
            this.useDefaultPortCheckBox.Location = new Point(3, 81);
            this.useDefaultPortCheckBox.Name = VG.W(29815);
            this.useDefaultPortCheckBox.Size = new Size(369, 29);
            this.useDefaultPortCheckBox.TabIndex = 16;
            this.useDefaultPortCheckBox.Text = VG.W(28324);
            this.useDefaultPortCheckBox.UseVisualStyleBackColor = true;
            this.useDefaultPortCheckBox.CheckedChanged += new EventHandler(this.UseDefaultPortCheckBox_CheckedChanged);
            BHW.W(this.useDefaultPortCheckBox, new EventHandler(this.AutoFillFields));
            this.passwordLabel.AutoSize = true;
            this.passwordLabel.Dock = DockStyle.Fill;
            this.passwordLabel.Location = new Point(5, 87);
            this.passwordLabel.Margin = new Padding(5);
            this.passwordLabel.Name = VG.W(10117);
            this.passwordLabel.Size = new Size(148, 31);
            this.passwordLabel.TabIndex = 39;
            this.passwordLabel.Text = VG.W(28493);
            this.passwordLabel.TextAlign = ContentAlignment.MiddleRight;
            this.userNameLabel.AutoSize = true;
            this.userNameLabel.Dock = DockStyle.Fill;
            this.userNameLabel.Location = new Point(5, 46);
            this.userNameLabel.Margin = new Padding(5);
            this.userNameLabel.Name = VG.W(3725);
            this.userNameLabel.Size = new Size(148, 31);
            this.userNameLabel.TabIndex = 38;
            this.userNameLabel.Text = VG.W(28510);
            this.userNameLabel.TextAlign = ContentAlignment.MiddleRight;
            this.serverAddressLabel.AutoSize = true;
            this.serverAddressLabel.Dock = DockStyle.Fill;
            this.serverAddressLabel.Location = new Point(5, 128);
            this.serverAddressLabel.Margin = new Padding(5);
            this.serverAddressLabel.Name = VG.W(5607);
            this.serverAddressLabel.Size = new Size(148, 31);
            this.serverAddressLabel.TabIndex = 37;
            this.serverAddressLabel.Text = VG.W(29888);
            this.serverAddressLabel.TextAlign = ContentAlignment.MiddleRight;
            this.passwordTextBox.Dock = DockStyle.Fill;
            this.passwordTextBox.Location = new Point(163, 87);
            this.passwordTextBox.Margin = new Padding(5);
            this.passwordTextBox.Name = VG.W(29909);
            this.passwordTextBox.Size = new Size(926, 31);
            this.passwordTextBox.TabIndex = 12;
            this.passwordTextBox.UseSystemPasswordChar = true;
            this.userNameTextBox.Dock = DockStyle.Fill;
            this.userNameTextBox.Location = new Point(163, 46);
            this.userNameTextBox.Margin = new Padding(5);
            this.userNameTextBox.Name = VG.W(29956);
            this.userNameTextBox.Size = new Size(926, 31);
            this.userNameTextBox.TabIndex = 11;
            this.serverAddressTextBox.Dock = DockStyle.Fill;
            this.serverAddressTextBox.Location = new Point(163, 128);
            this.serverAddressTextBox.Margin = new Padding(5);
            this.serverAddressTextBox.Name = VG.W(30003);
            this.serverAddressTextBox.Size = new Size(926, 31);
            this.serverAddressTextBox.TabIndex = 13;
            this.secureConnectionCheckBox.AutoSize = true;
            this.secureConnectionCheckBox.Dock = DockStyle.Fill;
            this.secureConnectionCheckBox.Location = new Point(3, 46);
            this.secureConnectionCheckBox.Name = VG.W(30060);
            this.secureConnectionCheckBox.Size = new Size(369, 29);
            this.secureConnectionCheckBox.TabIndex = 15;
            this.secureConnectionCheckBox.Text = VG.W(28430);
            this.secureConnectionCheckBox.UseVisualStyleBackColor = true;
            this.secureConnectionCheckBox.CheckedChanged += new EventHandler(this.SecureConnectionCheckBox_CheckedChanged);
            this.mainTableLayoutPanel.AutoSize = true;
            this.mainTableLayoutPanel.ColumnCount = 2;
            this.mainTableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            this.mainTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            this.mainTableLayoutPanel.Controls.Add(this.emailAddressTextBox, 1, 0);
            this.mainTableLayoutPanel.Controls.Add(serverAddressTextBox, 1, 3);
            this.mainTableLayoutPanel.Controls.Add(passwordTextBox, 1, 2);
            this.mainTableLayoutPanel.Controls.Add(userNameTextBox, 1, 1);
            this.mainTableLayoutPanel.Controls.Add(userNameLabel, 0, 1);
            this.mainTableLayoutPanel.Controls.Add(this.emailAddressLabel, 0, 0);
            this.mainTableLayoutPanel.Controls.Add(passwordLabel, 0, 2);
            this.mainTableLayoutPanel.Controls.Add(this.optionsFlowLayoutPanel, 1, 4);
            this.mainTableLayoutPanel.Controls.Add(serverAddressLabel, 0, 3);
            this.mainTableLayoutPanel.Dock = DockStyle.Fill;
            this.mainTableLayoutPanel.Location = new Point(0, 0);
            this.mainTableLayoutPanel.Name = VG.W(579);
            this.mainTableLayoutPanel.RowCount = 5;
            this.mainTableLayoutPanel.RowStyles.Add(new RowStyle());
            this.mainTableLayoutPanel.RowStyles.Add(new RowStyle());
            this.mainTableLayoutPanel.RowStyles.Add(new RowStyle());
            this.mainTableLayoutPanel.RowStyles.Add(new RowStyle());
            this.mainTableLayoutPanel.RowStyles.Add(new RowStyle());
            this.mainTableLayoutPanel.Size = new Size(1094, 283);
            this.mainTableLayoutPanel.TabIndex = 43;
            this.optionsFlowLayoutPanel.AutoSize = true;
            this.optionsFlowLayoutPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.optionsFlowLayoutPanel.Controls.Add(this.portFlowLayoutPanel);
            this.optionsFlowLayoutPanel.Controls.Add(this.secureConnectionCheckBox);
            this.optionsFlowLayoutPanel.Controls.Add(this.useDefaultPortCheckBox);
            this.optionsFlowLayoutPanel.Dock = DockStyle.Fill;
            this.optionsFlowLayoutPanel.FlowDirection = FlowDirection.TopDown;
            this.optionsFlowLayoutPanel.Location = new Point(161, 167);
            this.optionsFlowLayoutPanel.Name = VG.W(3491);
            this.optionsFlowLayoutPanel.Size = new Size(930, 113);
            this.optionsFlowLayoutPanel.TabIndex = 43;
            this.portFlowLayoutPanel.AutoSize = true;
            this.portFlowLayoutPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.portFlowLayoutPanel.Controls.Add(this.portLabel);
            this.portFlowLayoutPanel.Controls.Add(this.portNumericUpDown);
            this.portFlowLayoutPanel.Dock = DockStyle.Fill;
            this.portFlowLayoutPanel.Location = new Point(3, 3);
            this.portFlowLayoutPanel.Name = VG.W(3692);
            this.portFlowLayoutPanel.Size = new Size(369, 37);
            this.portFlowLayoutPanel.TabIndex = 43;
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.mainTableLayoutPanel);
            this.Name = VG.W(30111);
            this.Size = new Size(1094, 283);
            this.Load += new EventHandler(this.PopEmailSourceControl_Load);
            ((ISupportInitialize)this.portNumericUpDown).EndInit();
            this.mainTableLayoutPanel.ResumeLayout(false);
            this.mainTableLayoutPanel.PerformLayout();
            this.optionsFlowLayoutPanel.ResumeLayout(false);
            this.optionsFlowLayoutPanel.PerformLayout();
            this.portFlowLayoutPanel.ResumeLayout(false);
            this.portFlowLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
