/*
 * A Windows Forms panel for editing the SMTP connection settings and forwarding addresses of an
 * AutomatedProcessEmailForward. LoadData pushes an object's fields into the controls and then
 * reruns both checkbox handlers, which may override the loaded port. SaveDataForUpdate reads the
 * controls back into a new object. The two checkboxes keep the port box in step with each other,
 * and every text box reports its changes to Parent.V along with a VG.W string.
 */
using EmailParser.Logic.AutomatedProcesses;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using global::A;

namespace EmailParser.ForwardEmails
{
	public class SettingsControl_AutomatedProcesses_EmailForward : UserControl
    {
        /// <summary>
        /// Every TextChanged handler calls Parent.V without a null check, so this must be assigned
        /// before any text box's text changes.
        /// </summary>
        public AutomatedProcessSettings Parent;

        public SettingsControl_AutomatedProcesses_EmailForward()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A null argument leaves every control untouched.
        /// </summary>
        public void LoadData(AutomatedProcessEmailForward aapedf)
        {
            if (aapedf == null)
            {
                return;
            }

            LF.W(this.tbxSMTP_SMTP_server, aapedf.SMTP_server);
            LF.W(this.tbxSMTP_username, aapedf.SMTP_user_name);
            LF.W(this.tbxSMTP_password, aapedf.SMTP_password);
            SA.W(this.cbxSMTP_use_default_ports, aapedf.SMTP_use_default_port);
            SA.W(this.cbxSMTP_use_secure_login_SSL, aapedf.SMTP_use_secure_login);
            GOW.W(this.nuiSMTP_server_port, FOW.W(aapedf.SMTP_server_port));

            LF.W(this.tbxEmail_From, aapedf.email_From);
            LF.W(this.tbxEmail_To, aapedf.email_To);
            LF.W(this.tbxEmail_BCC, aapedf.email_BCC);
            LF.W(this.tbxEmail_CC, aapedf.email_CC);
            LF.W(this.tbxEmail_Subject, aapedf.email_Subject);

            // These run after all fields are loaded, SSL first and default ports last, so the
            // default-ports handler has the final say on both the port value and the PYW.Y call.
            // If both boxes are on and the stored port is 587, GOW.W is called again with 465. If
            // default ports is off, the stored port is left in place.
            cbxSMTP_use_secure_login_SSL_CheckedChanged(null, null);
            cbxSMTP_use_default_ports_CheckedChanged(null, null);
        }

        /// <summary>
        /// Builds a new object from the current control values on each call, setting eleven
        /// properties; nothing is cached between calls.
        /// </summary>
        public AutomatedProcessEmailForward SaveDataForUpdate()
        {
            return new AutomatedProcessEmailForward(){
                SMTP_server = ZF.W(this.tbxSMTP_SMTP_server),
                SMTP_user_name = ZF.W(this.tbxSMTP_username),
                SMTP_password = ZF.W(this.tbxSMTP_password),
                SMTP_use_default_port = LI.W(this.cbxSMTP_use_default_ports),
                SMTP_use_secure_login = LI.W(this.cbxSMTP_use_secure_login_SSL),
                SMTP_server_port = BKY.W(IOW.W(this.nuiSMTP_server_port)),
                email_From = ZF.W(this.tbxEmail_From),
                email_To = ZF.W(this.tbxEmail_To),
                email_BCC = ZF.W(this.tbxEmail_BCC),
                email_CC = ZF.W(this.tbxEmail_CC),
                email_Subject = ZF.W(this.tbxEmail_Subject),
            };
        }       

        /// <summary>
        /// With default ports on, the port is set to 465 when SSL is on and to 25 otherwise, and
        /// PYW.Y receives false. With default ports off, only PYW.Y(true) runs and the value is
        /// kept.
        /// </summary>
        private void cbxSMTP_use_default_ports_CheckedChanged(object sender, EventArgs e)
        {
            if (LI.W(this.cbxSMTP_use_default_ports))
            {
                if (LI.W(this.cbxSMTP_use_secure_login_SSL))
                {
                    GOW.W(this.nuiSMTP_server_port, new decimal(465));
                }
                else
                {
                    GOW.W(this.nuiSMTP_server_port, new decimal(25));
                }

                PYW.Y(this.nuiSMTP_server_port, false);
            }
            else
            {
                PYW.Y(this.nuiSMTP_server_port, true);
            }
        }

        /// <summary>
        /// Only changes the port value, and only while default ports is on; it never calls PYW.Y,
        /// which is why LoadData runs the default-ports handler after it.
        /// </summary>
        private void cbxSMTP_use_secure_login_SSL_CheckedChanged(object sender, EventArgs e)
        {
            if (LI.W(this.cbxSMTP_use_secure_login_SSL))
            {
                if (LI.W(this.cbxSMTP_use_default_ports))
                {
                    GOW.W(this.nuiSMTP_server_port, new decimal(465));
                }
            }
            if (!LI.W(this.cbxSMTP_use_secure_login_SSL))
            {
                if (LI.W(this.cbxSMTP_use_default_ports))
                {
                    GOW.W(this.nuiSMTP_server_port, new decimal(25));
                }
            }
        }

        private void lblEmail_btnEmail_Attachments_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            QX.W(VG.W(61963));
        }

        /// <summary>
        /// Each text box handler passes the changed control and its own fixed VG.W string to
        /// Parent.V.
        /// </summary>
        private void tbxSMTP_SMTP_server_TextChanged(object sender, EventArgs e)
        {
            this.Parent.V(sender as Control, VG.W(62109));
        }

        private void tbxSMTP_username_TextChanged(object sender, EventArgs e)
        {
            this.Parent.V(sender as Control, VG.W(62148));
        }

        private void tbxSMTP_password_TextChanged(object sender, EventArgs e)
        {
            this.Parent.V(sender as Control, VG.W(62167));
        }

        private void tbxEmail_To_TextChanged(object sender, EventArgs e)
        {
            this.Parent.V(sender as Control, VG.W(2944));
        }

        private void tbxEmail_From_TextChanged(object sender, EventArgs e)
        {
            this.Parent.V(sender as Control, VG.W(2923));
        }

        private void tbxEmail_CC_TextChanged(object sender, EventArgs e)
        {
            this.Parent.V(sender as Control, VG.W(2961));
        }

        private void tbxEmail_BCC_TextChanged(object sender, EventArgs e)
        {
            this.Parent.V(sender as Control, VG.W(2978));
        }

        private void tbxEmail_Subject_TextChanged(object sender, EventArgs e)
        {
            this.Parent.V(sender as Control, VG.W(62194));
        }

        private void cbxSMTP_TextChanged(object sender, EventArgs e)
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
        /// Handlers are attached after the initial values are set, so the preset default-ports
        /// check and subject text raise no events. The port box, limited to 1–65535, starts
        /// disabled at 25 with SSL off, the same state the default-ports handler would produce.
        /// </summary>
        private void InitializeComponent()
        {
            this.cbxSMTP = new GroupBox();
            this.cbxSMTP_use_secure_login_SSL = new CheckBox();
            this.cbxSMTP_use_default_ports = new CheckBox();
            this.SMTP_port_Lbl = new Label();
            this.nuiSMTP_server_port = new NumericUpDown();
            this.lblSMTP_username = new Label();
            this.lblSMTP_password = new Label();
            this.lblSTMP_SMTP_server = new Label();
            this.tbxSMTP_password = new TextBox();
            this.tbxSMTP_username = new TextBox();
            this.tbxSMTP_SMTP_server = new TextBox();
            this.groupBox1 = new GroupBox();
            this.lblEmail_From = new Label();
            this.tbxEmail_To = new TextBox();
            this.lblEmail_Subject = new Label();
            this.tbxEmail_Subject = new TextBox();
            this.lblEmail_BCC = new Label();
            this.tbxEmail_BCC = new TextBox();
            this.lblEmail_CC = new Label();
            this.tbxEmail_CC = new TextBox();
            this.lblEmail_To = new Label();
            this.tbxEmail_From = new TextBox();
            this.lblEmail_btnEmail_Attachments = new LinkLabel();
            this.panel4 = new TableLayoutPanel();
            this.tableLayoutPanel2 = new TableLayoutPanel();
            this.panel1 = new FlowLayoutPanel();
            this.tableLayoutPanel3 = new TableLayoutPanel();
            this.cbxSMTP.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nuiSMTP_server_port)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.panel4.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.SuspendLayout();
            //
            // SettingsControl_AutomatedProcesses_EmailForward
            //
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.Controls.Add(this.panel4);
            this.Name = VG.W(63008);
            this.Size = new System.Drawing.Size(1236, 751);
            //
            // cbxSMTP
            //
            this.cbxSMTP.AutoSize = true;
            this.cbxSMTP.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.cbxSMTP.Controls.Add(this.tableLayoutPanel2);
            this.cbxSMTP.Dock = DockStyle.Fill;
            this.cbxSMTP.Location = new System.Drawing.Point(10, 10);
            this.cbxSMTP.Margin = new Padding(10);
            this.cbxSMTP.Name = VG.W(62221);
            this.cbxSMTP.Padding = new Padding(10);
            this.cbxSMTP.Size = new System.Drawing.Size(1216, 268);
            this.cbxSMTP.TabIndex = 82;
            this.cbxSMTP.TabStop = false;
            this.cbxSMTP.Text = VG.W(62240);
            this.cbxSMTP.TextChanged += new EventHandler(this.cbxSMTP_TextChanged);
            //
            // cbxSMTP_use_secure_login_SSL
            //
            this.cbxSMTP_use_secure_login_SSL.AutoSize = true;
            this.cbxSMTP_use_secure_login_SSL.Location = new System.Drawing.Point(115, 157);
            this.cbxSMTP_use_secure_login_SSL.Name = VG.W(62291);
            this.cbxSMTP_use_secure_login_SSL.Size = new System.Drawing.Size(205, 29);
            this.cbxSMTP_use_secure_login_SSL.TabIndex = 56;
            this.cbxSMTP_use_secure_login_SSL.Text = VG.W(62344);
            this.cbxSMTP_use_secure_login_SSL.UseVisualStyleBackColor = true;
            this.cbxSMTP_use_secure_login_SSL.CheckedChanged += new EventHandler(this.cbxSMTP_use_secure_login_SSL_CheckedChanged);
            //
            // cbxSMTP_use_default_ports
            //
            this.cbxSMTP_use_default_ports.AutoSize = true;
            this.cbxSMTP_use_default_ports.Checked = true;
            this.cbxSMTP_use_default_ports.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbxSMTP_use_default_ports.Location = new System.Drawing.Point(113, 3);
            this.cbxSMTP_use_default_ports.Name = VG.W(62377);
            this.cbxSMTP_use_default_ports.Size = new System.Drawing.Size(109, 29);
            this.cbxSMTP_use_default_ports.TabIndex = 55;
            this.cbxSMTP_use_default_ports.Text = VG.W(12289);
            this.cbxSMTP_use_default_ports.UseVisualStyleBackColor = true;
            this.cbxSMTP_use_default_ports.CheckedChanged += new EventHandler(this.cbxSMTP_use_default_ports_CheckedChanged);
            //
            // SMTP_port_Lbl
            //
            this.SMTP_port_Lbl.AutoSize = true;
            this.SMTP_port_Lbl.Dock = DockStyle.Fill;
            this.SMTP_port_Lbl.Location = new System.Drawing.Point(3, 37);
            this.SMTP_port_Lbl.Name = VG.W(62440);
            this.SMTP_port_Lbl.Size = new System.Drawing.Size(106, 43);
            this.SMTP_port_Lbl.TabIndex = 54;
            this.SMTP_port_Lbl.Text = VG.W(62455);
            this.SMTP_port_Lbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // nuiSMTP_server_port
            //
            this.nuiSMTP_server_port.AutoSize = true;
            this.nuiSMTP_server_port.Enabled = false;
            this.nuiSMTP_server_port.Location = new System.Drawing.Point(3, 3);
            this.nuiSMTP_server_port.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nuiSMTP_server_port.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nuiSMTP_server_port.Name = VG.W(62464);
            this.nuiSMTP_server_port.Size = new System.Drawing.Size(104, 31);
            this.nuiSMTP_server_port.TabIndex = 53;
            this.nuiSMTP_server_port.Value = new decimal(new int[] {
            25,
            0,
            0,
            0});
            //
            // lblSMTP_username
            //
            this.lblSMTP_username.AutoSize = true;
            this.lblSMTP_username.Dock = DockStyle.Fill;
            this.lblSMTP_username.Location = new System.Drawing.Point(3, 80);
            this.lblSMTP_username.Name = VG.W(62515);
            this.lblSMTP_username.Size = new System.Drawing.Size(106, 37);
            this.lblSMTP_username.TabIndex = 52;
            this.lblSMTP_username.Text = VG.W(62530);
            this.lblSMTP_username.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // lblSMTP_password
            //
            this.lblSMTP_password.AutoSize = true;
            this.lblSMTP_password.Dock = DockStyle.Fill;
            this.lblSMTP_password.Location = new System.Drawing.Point(3, 117);
            this.lblSMTP_password.Name = VG.W(62539);
            this.lblSMTP_password.Size = new System.Drawing.Size(106, 37);
            this.lblSMTP_password.TabIndex = 51;
            this.lblSMTP_password.Text = VG.W(28493);
            this.lblSMTP_password.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // lblSTMP_SMTP_server
            //
            this.lblSTMP_SMTP_server.AutoSize = true;
            this.lblSTMP_SMTP_server.Dock = DockStyle.Fill;
            this.lblSTMP_SMTP_server.Location = new System.Drawing.Point(3, 0);
            this.lblSTMP_SMTP_server.Name = VG.W(62554);
            this.lblSTMP_SMTP_server.Size = new System.Drawing.Size(106, 37);
            this.lblSTMP_SMTP_server.TabIndex = 50;
            this.lblSTMP_SMTP_server.Text = VG.W(62569);
            this.lblSTMP_SMTP_server.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // tbxSMTP_password
            //
            this.tbxSMTP_password.Dock = DockStyle.Fill;
            this.tbxSMTP_password.Location = new System.Drawing.Point(115, 120);
            this.tbxSMTP_password.Name = VG.W(62582);
            this.tbxSMTP_password.PasswordChar = '*';
            this.tbxSMTP_password.Size = new System.Drawing.Size(752, 31);
            this.tbxSMTP_password.TabIndex = 42;
            this.tbxSMTP_password.TextChanged += new EventHandler(this.tbxSMTP_password_TextChanged);
            //
            // tbxSMTP_username
            //
            this.tbxSMTP_username.Dock = DockStyle.Fill;
            this.tbxSMTP_username.Location = new System.Drawing.Point(115, 83);
            this.tbxSMTP_username.Name = VG.W(62627);
            this.tbxSMTP_username.Size = new System.Drawing.Size(752, 31);
            this.tbxSMTP_username.TabIndex = 41;
            this.tbxSMTP_username.TextChanged += new EventHandler(this.tbxSMTP_username_TextChanged);
            //
            // tbxSMTP_SMTP_server
            //
            this.tbxSMTP_SMTP_server.Dock = DockStyle.Fill;
            this.tbxSMTP_SMTP_server.Location = new System.Drawing.Point(115, 3);
            this.tbxSMTP_SMTP_server.Name = VG.W(62664);
            this.tbxSMTP_SMTP_server.Size = new System.Drawing.Size(752, 31);
            this.tbxSMTP_SMTP_server.TabIndex = 40;
            this.tbxSMTP_SMTP_server.TextChanged += new EventHandler(this.tbxSMTP_SMTP_server_TextChanged);
            //
            // groupBox1
            //
            this.groupBox1.AutoSize = true;
            this.groupBox1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.groupBox1.BackgroundImageLayout = ImageLayout.Center;
            this.groupBox1.Controls.Add(this.tableLayoutPanel3);
            this.groupBox1.Dock = DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(10, 298);
            this.groupBox1.Margin = new Padding(10);
            this.groupBox1.Name = VG.W(62705);
            this.groupBox1.Padding = new Padding(10);
            this.groupBox1.Size = new System.Drawing.Size(1216, 229);
            this.groupBox1.TabIndex = 83;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = VG.W(58409);
            //
            // lblEmail_From
            //
            this.lblEmail_From.AutoSize = true;
            this.lblEmail_From.Dock = DockStyle.Fill;
            this.lblEmail_From.Location = new System.Drawing.Point(3, 37);
            this.lblEmail_From.Name = VG.W(62724);
            this.lblEmail_From.Size = new System.Drawing.Size(90, 37);
            this.lblEmail_From.TabIndex = 85;
            this.lblEmail_From.Text = VG.W(777);
            this.lblEmail_From.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // tbxEmail_To
            //
            this.tbxEmail_To.Dock = DockStyle.Fill;
            this.tbxEmail_To.Location = new System.Drawing.Point(99, 3);
            this.tbxEmail_To.Name = VG.W(62739);
            this.tbxEmail_To.Size = new System.Drawing.Size(764, 31);
            this.tbxEmail_To.TabIndex = 44;
            this.tbxEmail_To.TextChanged += new EventHandler(this.tbxEmail_To_TextChanged);
            //
            // lblEmail_Subject
            //
            this.lblEmail_Subject.AutoSize = true;
            this.lblEmail_Subject.Dock = DockStyle.Fill;
            this.lblEmail_Subject.Location = new System.Drawing.Point(3, 148);
            this.lblEmail_Subject.Name = VG.W(62774);
            this.lblEmail_Subject.Size = new System.Drawing.Size(90, 37);
            this.lblEmail_Subject.TabIndex = 78;
            this.lblEmail_Subject.Text = VG.W(685);
            this.lblEmail_Subject.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // tbxEmail_Subject
            //
            this.tbxEmail_Subject.Dock = DockStyle.Fill;
            this.tbxEmail_Subject.Location = new System.Drawing.Point(99, 151);
            this.tbxEmail_Subject.Name = VG.W(62789);
            this.tbxEmail_Subject.Size = new System.Drawing.Size(764, 31);
            this.tbxEmail_Subject.TabIndex = 48;
            this.tbxEmail_Subject.Text = VG.W(62834);
            this.tbxEmail_Subject.TextChanged += new EventHandler(this.tbxEmail_Subject_TextChanged);
            //
            // lblEmail_BCC
            //
            this.lblEmail_BCC.AutoSize = true;
            this.lblEmail_BCC.Dock = DockStyle.Fill;
            GR.W(this.lblEmail_BCC, VR.W());
            this.lblEmail_BCC.Location = new System.Drawing.Point(3, 111);
            this.lblEmail_BCC.Name = VG.W(62867);
            this.lblEmail_BCC.Size = new System.Drawing.Size(90, 37);
            this.lblEmail_BCC.TabIndex = 76;
            this.lblEmail_BCC.Text = VG.W(715);
            this.lblEmail_BCC.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // tbxEmail_BCC
            //
            this.tbxEmail_BCC.Dock = DockStyle.Fill;
            this.tbxEmail_BCC.Location = new System.Drawing.Point(99, 114);
            this.tbxEmail_BCC.Name = VG.W(62882);
            this.tbxEmail_BCC.Size = new System.Drawing.Size(764, 31);
            this.tbxEmail_BCC.TabIndex = 47;
            this.tbxEmail_BCC.TextChanged += new EventHandler(this.tbxEmail_BCC_TextChanged);
            //
            // lblEmail_CC
            //
            this.lblEmail_CC.AutoSize = true;
            this.lblEmail_CC.Dock = DockStyle.Fill;
            GR.W(this.lblEmail_CC, VR.W());
            this.lblEmail_CC.Location = new System.Drawing.Point(3, 74);
            this.lblEmail_CC.Name = VG.W(29667);
            this.lblEmail_CC.Size = new System.Drawing.Size(90, 37);
            this.lblEmail_CC.TabIndex = 74;
            this.lblEmail_CC.Text = VG.W(737);
            this.lblEmail_CC.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // tbxEmail_CC
            //
            this.tbxEmail_CC.Dock = DockStyle.Fill;
            this.tbxEmail_CC.Location = new System.Drawing.Point(99, 77);
            this.tbxEmail_CC.Name = VG.W(62919);
            this.tbxEmail_CC.Size = new System.Drawing.Size(764, 31);
            this.tbxEmail_CC.TabIndex = 46;
            this.tbxEmail_CC.TextChanged += new EventHandler(this.tbxEmail_CC_TextChanged);
            //
            // lblEmail_To
            //
            this.lblEmail_To.AutoSize = true;
            this.lblEmail_To.Dock = DockStyle.Fill;
            this.lblEmail_To.Location = new System.Drawing.Point(3, 0);
            this.lblEmail_To.Name = VG.W(62954);
            this.lblEmail_To.Size = new System.Drawing.Size(90, 37);
            this.lblEmail_To.TabIndex = 72;
            this.lblEmail_To.Text = VG.W(757);
            this.lblEmail_To.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // tbxEmail_From
            //
            this.tbxEmail_From.Dock = DockStyle.Fill;
            this.tbxEmail_From.Location = new System.Drawing.Point(99, 40);
            this.tbxEmail_From.Name = VG.W(62969);
            this.tbxEmail_From.Size = new System.Drawing.Size(764, 31);
            this.tbxEmail_From.TabIndex = 45;
            this.tbxEmail_From.TextChanged += new EventHandler(this.tbxEmail_From_TextChanged);
            //
            // lblEmail_btnEmail_Attachments
            //
            this.lblEmail_btnEmail_Attachments.AutoSize = true;
            this.lblEmail_btnEmail_Attachments.Dock = DockStyle.Fill;
            this.lblEmail_btnEmail_Attachments.Location = new System.Drawing.Point(3, 537);
            this.lblEmail_btnEmail_Attachments.Name = VG.W(41799);
            this.lblEmail_btnEmail_Attachments.Size = new System.Drawing.Size(1230, 214);
            this.lblEmail_btnEmail_Attachments.TabIndex = 87;
            this.lblEmail_btnEmail_Attachments.TabStop = true;
            this.lblEmail_btnEmail_Attachments.Text = VG.W(41836);
            this.lblEmail_btnEmail_Attachments.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lblEmail_btnEmail_Attachments_LinkClicked);
            //
            // panel4
            //
            this.panel4.ColumnCount = 1;
            this.panel4.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.panel4.Controls.Add(this.cbxSMTP, 0, 0);
            this.panel4.Controls.Add(this.groupBox1, 0, 1);
            this.panel4.Controls.Add(this.lblEmail_btnEmail_Attachments, 0, 2);
            this.panel4.Dock = DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = VG.W(579);
            this.panel4.RowCount = 3;
            this.panel4.RowStyles.Add(new RowStyle());
            this.panel4.RowStyles.Add(new RowStyle());
            this.panel4.RowStyles.Add(new RowStyle());
            this.panel4.Size = new System.Drawing.Size(1236, 751);
            this.panel4.TabIndex = 89;
            //
            // tableLayoutPanel2
            //
            this.tableLayoutPanel2.AutoSize = true;
            this.tableLayoutPanel2.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel2.ColumnCount = 3;
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Percent, 70F));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutPanel2.Controls.Add(this.lblSTMP_SMTP_server, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.cbxSMTP_use_secure_login_SSL, 1, 4);
            this.tableLayoutPanel2.Controls.Add(this.tbxSMTP_SMTP_server, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.lblSMTP_password, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.SMTP_port_Lbl, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.lblSMTP_username, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.tbxSMTP_username, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.panel1, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.tbxSMTP_password, 1, 3);
            this.tableLayoutPanel2.Dock = DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(10, 34);
            this.tableLayoutPanel2.Name = VG.W(1456);
            this.tableLayoutPanel2.RowCount = 5;
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel2.Size = new System.Drawing.Size(1196, 224);
            this.tableLayoutPanel2.TabIndex = 57;
            //
            // panel1
            //
            this.panel1.AutoSize = true;
            this.panel1.Controls.Add(this.nuiSMTP_server_port);
            this.panel1.Controls.Add(this.cbxSMTP_use_default_ports);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(115, 40);
            this.panel1.Name = VG.W(3491);
            this.panel1.Size = new System.Drawing.Size(752, 37);
            this.panel1.TabIndex = 55;
            //
            // tableLayoutPanel3
            //
            this.tableLayoutPanel3.AutoSize = true;
            this.tableLayoutPanel3.ColumnCount = 3;
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Percent, 70F));
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutPanel3.Controls.Add(this.lblEmail_To, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.tbxEmail_To, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.lblEmail_Subject, 0, 4);
            this.tableLayoutPanel3.Controls.Add(this.lblEmail_From, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.tbxEmail_Subject, 1, 4);
            this.tableLayoutPanel3.Controls.Add(this.tbxEmail_From, 1, 1);
            this.tableLayoutPanel3.Controls.Add(this.tbxEmail_BCC, 1, 3);
            this.tableLayoutPanel3.Controls.Add(this.lblEmail_BCC, 0, 3);
            this.tableLayoutPanel3.Controls.Add(this.lblEmail_CC, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.tbxEmail_CC, 1, 2);
            this.tableLayoutPanel3.Dock = DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(10, 34);
            this.tableLayoutPanel3.Name = VG.W(7136);
            this.tableLayoutPanel3.RowCount = 5;
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel3.Size = new System.Drawing.Size(1196, 185);
            this.tableLayoutPanel3.TabIndex = 86;
            //
            // SettingsControl_AutomatedProcesses_EmailForward
            //
            this.cbxSMTP.ResumeLayout(false);
            this.cbxSMTP.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nuiSMTP_server_port)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Not assigned in InitializeComponent, so the null check in Dispose skips it.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// Despite its prefix, this is a GroupBox framing the SMTP rows, not a check box.
        /// </summary>
        private GroupBox cbxSMTP;
        private CheckBox cbxSMTP_use_secure_login_SSL;
        private CheckBox cbxSMTP_use_default_ports;
        private Label SMTP_port_Lbl;
        private NumericUpDown nuiSMTP_server_port;
        private Label lblSMTP_username;
        private Label lblSMTP_password;
        private Label lblSTMP_SMTP_server;
        private TextBox tbxSMTP_password;
        private TextBox tbxSMTP_username;
        private TextBox tbxSMTP_SMTP_server;
        private GroupBox groupBox1;
        private Label lblEmail_From;
        private TextBox tbxEmail_To;
        private Label lblEmail_To;
        private TextBox tbxEmail_From;
        private Label lblEmail_Subject;
        private TextBox tbxEmail_Subject;
        private Label lblEmail_BCC;
        private TextBox tbxEmail_BCC;
        private Label lblEmail_CC;
        private TextBox tbxEmail_CC;
        private LinkLabel lblEmail_btnEmail_Attachments;
        private TableLayoutPanel panel4;
        private TableLayoutPanel tableLayoutPanel2;
        /// <summary>
        /// Flow panel that places the port box and the default-ports checkbox side by side in the
        /// port row.
        /// </summary>
        private FlowLayoutPanel panel1;
        private TableLayoutPanel tableLayoutPanel3;
    }
}
