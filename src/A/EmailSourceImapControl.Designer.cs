using A;


namespace A
{
    partial class EmailSourceImapControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.get_folder_button_ = new System.Windows.Forms.Button();
            this.email_address_ = new System.Windows.Forms.TextBox();
            this.email_address_label_ = new System.Windows.Forms.Label();
            this.server_port_ = new System.Windows.Forms.NumericUpDown();
            this.use_default_imap_folder_ = new System.Windows.Forms.CheckBox();
            this.server_port_label_ = new System.Windows.Forms.Label();
            this.imap_folder_label_ = new System.Windows.Forms.Label();
            this.imap_folder_name_ = new System.Windows.Forms.TextBox();
            this.password_ = new System.Windows.Forms.TextBox();
            this.use_default_server_port_ = new System.Windows.Forms.CheckBox();
            this.secure_connection_ = new System.Windows.Forms.CheckBox();
            this.password_label_ = new System.Windows.Forms.Label();
            this.user_name_label_ = new System.Windows.Forms.Label();
            this.user_name_ = new System.Windows.Forms.TextBox();
            this.server_address_ = new System.Windows.Forms.TextBox();
            this.server_address_label_ = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel4 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.server_port_)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.flowLayoutPanel4.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.flowLayoutPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // get_folder_button_
            // 
            this.get_folder_button_.BackgroundImage = global::EmailParser.Properties.Resources.folder_icon_gif;
            this.get_folder_button_.Location = new System.Drawing.Point(324, 5);
            this.get_folder_button_.Margin = new System.Windows.Forms.Padding(5);
            this.get_folder_button_.Name = "get_folder_button_";
            this.get_folder_button_.Padding = new System.Windows.Forms.Padding(3);
            this.get_folder_button_.Size = new System.Drawing.Size(28, 23);
            this.get_folder_button_.TabIndex = 20;
            this.get_folder_button_.UseVisualStyleBackColor = true;
            this.get_folder_button_.Click += new System.EventHandler(this.get_folder_button_Click);
            // 
            // email_address_
            // 
            this.email_address_.Dock = System.Windows.Forms.DockStyle.Fill;
            this.email_address_.ForeColor = System.Drawing.SystemColors.WindowText;
            this.email_address_.Location = new System.Drawing.Point(163, 5);
            this.email_address_.Margin = new System.Windows.Forms.Padding(5);
            this.email_address_.Name = "email_address_";
            this.email_address_.Size = new System.Drawing.Size(889, 31);
            this.email_address_.TabIndex = 11;
            this.email_address_.Validated += new System.EventHandler(this.email_address_Validated);
            // 
            // email_address_label_
            // 
            this.email_address_label_.AutoSize = true;
            this.email_address_label_.Dock = System.Windows.Forms.DockStyle.Fill;
            this.email_address_label_.Location = new System.Drawing.Point(5, 5);
            this.email_address_label_.Margin = new System.Windows.Forms.Padding(5);
            this.email_address_label_.Name = "email_address_label_";
            this.email_address_label_.Size = new System.Drawing.Size(148, 31);
            this.email_address_label_.TabIndex = 60;
            this.email_address_label_.Text = "Default email address:";
            this.email_address_label_.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // server_port_
            // 
            this.server_port_.AutoSize = true;
            this.server_port_.Dock = System.Windows.Forms.DockStyle.Fill;
            this.server_port_.Enabled = false;
            this.server_port_.Location = new System.Drawing.Point(112, 5);
            this.server_port_.Margin = new System.Windows.Forms.Padding(5);
            this.server_port_.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.server_port_.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.server_port_.Name = "server_port_";
            this.server_port_.Size = new System.Drawing.Size(104, 31);
            this.server_port_.TabIndex = 13;
            this.server_port_.Value = new decimal(new int[] {
            143,
            0,
            0,
            0});
            // 
            // use_default_imap_folder_
            // 
            this.use_default_imap_folder_.AutoSize = true;
            this.use_default_imap_folder_.Checked = true;
            this.use_default_imap_folder_.CheckState = System.Windows.Forms.CheckState.Checked;
            this.use_default_imap_folder_.Location = new System.Drawing.Point(5, 5);
            this.use_default_imap_folder_.Margin = new System.Windows.Forms.Padding(5);
            this.use_default_imap_folder_.Name = "use_default_imap_folder_";
            this.use_default_imap_folder_.Size = new System.Drawing.Size(213, 29);
            this.use_default_imap_folder_.TabIndex = 18;
            this.use_default_imap_folder_.Text = "Use default imap folder";
            this.use_default_imap_folder_.UseVisualStyleBackColor = true;
            this.use_default_imap_folder_.CheckedChanged += new System.EventHandler(this.use_inbox_imap_folder_CheckedChanged);
            // 
            // server_port_label_
            // 
            this.server_port_label_.AutoSize = true;
            this.server_port_label_.Location = new System.Drawing.Point(5, 5);
            this.server_port_label_.Margin = new System.Windows.Forms.Padding(5);
            this.server_port_label_.Name = "server_port_label_";
            this.server_port_label_.Size = new System.Drawing.Size(97, 25);
            this.server_port_label_.TabIndex = 59;
            this.server_port_label_.Text = "Server port:";
            this.server_port_label_.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // imap_folder_label_
            // 
            this.imap_folder_label_.AutoSize = true;
            this.imap_folder_label_.Dock = System.Windows.Forms.DockStyle.Fill;
            this.imap_folder_label_.Location = new System.Drawing.Point(5, 304);
            this.imap_folder_label_.Margin = new System.Windows.Forms.Padding(5);
            this.imap_folder_label_.Name = "imap_folder_label_";
            this.imap_folder_label_.Size = new System.Drawing.Size(148, 86);
            this.imap_folder_label_.TabIndex = 58;
            this.imap_folder_label_.Text = "Imap folder:";
            this.imap_folder_label_.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // imap_folder_name_
            // 
            this.imap_folder_name_.Enabled = false;
            this.imap_folder_name_.Location = new System.Drawing.Point(5, 5);
            this.imap_folder_name_.Margin = new System.Windows.Forms.Padding(5);
            this.imap_folder_name_.Name = "imap_folder_name_";
            this.imap_folder_name_.Size = new System.Drawing.Size(309, 31);
            this.imap_folder_name_.TabIndex = 19;
            this.imap_folder_name_.Text = "INBOX";
            // 
            // password_
            // 
            this.password_.Dock = System.Windows.Forms.DockStyle.Fill;
            this.password_.Location = new System.Drawing.Point(163, 263);
            this.password_.Margin = new System.Windows.Forms.Padding(5);
            this.password_.Name = "password_";
            this.password_.Size = new System.Drawing.Size(889, 31);
            this.password_.TabIndex = 17;
            this.password_.UseSystemPasswordChar = true;
            // 
            // use_default_server_port_
            // 
            this.use_default_server_port_.AutoSize = true;
            this.use_default_server_port_.Checked = true;
            this.use_default_server_port_.CheckState = System.Windows.Forms.CheckState.Checked;
            this.use_default_server_port_.Location = new System.Drawing.Point(5, 91);
            this.use_default_server_port_.Margin = new System.Windows.Forms.Padding(5);
            this.use_default_server_port_.Name = "use_default_server_port_";
            this.use_default_server_port_.Size = new System.Drawing.Size(196, 29);
            this.use_default_server_port_.TabIndex = 15;
            this.use_default_server_port_.Text = "Use default post";
            this.use_default_server_port_.UseVisualStyleBackColor = true;
            this.use_default_server_port_.CheckedChanged += new System.EventHandler(this.use_standard_port_CheckedChanged);
            // 
            // secure_connection_
            // 
            this.secure_connection_.AutoSize = true;
            this.secure_connection_.Location = new System.Drawing.Point(5, 52);
            this.secure_connection_.Margin = new System.Windows.Forms.Padding(5);
            this.secure_connection_.Name = "secure_connection_";
            this.secure_connection_.Size = new System.Drawing.Size(369, 29);
            this.secure_connection_.TabIndex = 14;
            this.secure_connection_.Text = "TLS secure connection";
            this.secure_connection_.UseVisualStyleBackColor = true;
            this.secure_connection_.CheckedChanged += new System.EventHandler(this.secure_connection_CheckedChanged);
            // 
            // password_label_
            // 
            this.password_label_.AutoSize = true;
            this.password_label_.Dock = System.Windows.Forms.DockStyle.Fill;
            this.password_label_.Location = new System.Drawing.Point(5, 263);
            this.password_label_.Margin = new System.Windows.Forms.Padding(5);
            this.password_label_.Name = "password_label_";
            this.password_label_.Size = new System.Drawing.Size(148, 31);
            this.password_label_.TabIndex = 52;
            this.password_label_.Text = "Password:";
            this.password_label_.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // user_name_label_
            // 
            this.user_name_label_.AutoSize = true;
            this.user_name_label_.Dock = System.Windows.Forms.DockStyle.Fill;
            this.user_name_label_.Location = new System.Drawing.Point(5, 222);
            this.user_name_label_.Margin = new System.Windows.Forms.Padding(5);
            this.user_name_label_.Name = "user_name_label_";
            this.user_name_label_.Size = new System.Drawing.Size(148, 31);
            this.user_name_label_.TabIndex = 50;
            this.user_name_label_.Text = "User name:";
            this.user_name_label_.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // user_name_
            // 
            this.user_name_.Dock = System.Windows.Forms.DockStyle.Fill;
            this.user_name_.Location = new System.Drawing.Point(163, 222);
            this.user_name_.Margin = new System.Windows.Forms.Padding(5);
            this.user_name_.Name = "user_name_";
            this.user_name_.Size = new System.Drawing.Size(889, 31);
            this.user_name_.TabIndex = 16;
            // 
            // server_address_
            // 
            this.server_address_.Dock = System.Windows.Forms.DockStyle.Fill;
            this.server_address_.Location = new System.Drawing.Point(163, 46);
            this.server_address_.Margin = new System.Windows.Forms.Padding(5);
            this.server_address_.Name = "server_address_";
            this.server_address_.Size = new System.Drawing.Size(889, 31);
            this.server_address_.TabIndex = 12;
            // 
            // server_address_label_
            // 
            this.server_address_label_.AutoSize = true;
            this.server_address_label_.Dock = System.Windows.Forms.DockStyle.Fill;
            this.server_address_label_.Location = new System.Drawing.Point(5, 46);
            this.server_address_label_.Margin = new System.Windows.Forms.Padding(5);
            this.server_address_label_.Name = "server_address_label_";
            this.server_address_label_.Size = new System.Drawing.Size(148, 31);
            this.server_address_label_.TabIndex = 46;
            this.server_address_label_.Text = "Server address:";
            this.server_address_label_.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.password_, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.email_address_, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.email_address_label_, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.server_address_label_, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.imap_folder_label_, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.user_name_label_, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.password_label_, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel1, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.server_address_, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.user_name_, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel2, 1, 5);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 6;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1057, 395);
            this.tableLayoutPanel1.TabIndex = 62;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.Controls.Add(this.flowLayoutPanel4);
            this.flowLayoutPanel1.Controls.Add(this.secure_connection_);
            this.flowLayoutPanel1.Controls.Add(this.use_default_server_port_);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(163, 87);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(5);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(889, 125);
            this.flowLayoutPanel1.TabIndex = 61;
            // 
            // flowLayoutPanel4
            // 
            this.flowLayoutPanel4.AutoSize = true;
            this.flowLayoutPanel4.Controls.Add(this.server_port_label_);
            this.flowLayoutPanel4.Controls.Add(this.server_port_);
            this.flowLayoutPanel4.Location = new System.Drawing.Point(3, 3);
            this.flowLayoutPanel4.Name = "flowLayoutPanel4";
            this.flowLayoutPanel4.Size = new System.Drawing.Size(221, 41);
            this.flowLayoutPanel4.TabIndex = 60;
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.AutoSize = true;
            this.flowLayoutPanel2.Controls.Add(this.use_default_imap_folder_);
            this.flowLayoutPanel2.Controls.Add(this.flowLayoutPanel3);
            this.flowLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel2.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel2.Location = new System.Drawing.Point(163, 304);
            this.flowLayoutPanel2.Margin = new System.Windows.Forms.Padding(5);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(889, 86);
            this.flowLayoutPanel2.TabIndex = 62;
            // 
            // flowLayoutPanel3
            // 
            this.flowLayoutPanel3.AutoSize = true;
            this.flowLayoutPanel3.Controls.Add(this.imap_folder_name_);
            this.flowLayoutPanel3.Controls.Add(this.get_folder_button_);
            this.flowLayoutPanel3.Location = new System.Drawing.Point(3, 42);
            this.flowLayoutPanel3.Name = "flowLayoutPanel3";
            this.flowLayoutPanel3.Size = new System.Drawing.Size(357, 41);
            this.flowLayoutPanel3.TabIndex = 62;
            // 
            // EmailSourceImapControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "EmailSourceImapControl";
            this.Size = new System.Drawing.Size(1057, 395);
            ((System.ComponentModel.ISupportInitialize)(this.server_port_)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.flowLayoutPanel4.ResumeLayout(false);
            this.flowLayoutPanel4.PerformLayout();
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel2.PerformLayout();
            this.flowLayoutPanel3.ResumeLayout(false);
            this.flowLayoutPanel3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Button get_folder_button_;
        private System.Windows.Forms.TextBox email_address_;
        private System.Windows.Forms.Label email_address_label_;
        private System.Windows.Forms.NumericUpDown server_port_;
        private System.Windows.Forms.CheckBox use_default_imap_folder_;
        private System.Windows.Forms.Label server_port_label_;
        private System.Windows.Forms.Label imap_folder_label_;
        private System.Windows.Forms.TextBox imap_folder_name_;
        private System.Windows.Forms.TextBox password_;
        private System.Windows.Forms.CheckBox use_default_server_port_;
        private System.Windows.Forms.CheckBox secure_connection_;
        private System.Windows.Forms.Label password_label_;
        private System.Windows.Forms.Label user_name_label_;
        private System.Windows.Forms.TextBox user_name_;
        private System.Windows.Forms.TextBox server_address_;
        private System.Windows.Forms.Label server_address_label_;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel4;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel3;
    }
}
