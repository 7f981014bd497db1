using A;


namespace A
{
    partial class EmailSourceFileSystemFolderControl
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
            this.folder_path_label_ = new System.Windows.Forms.Label();
            this.explore_button_ = new System.Windows.Forms.Button();
            this.folder_path_ = new System.Windows.Forms.TextBox();
            this.email_address_label_ = new System.Windows.Forms.Label();
            this.email_address_ = new System.Windows.Forms.TextBox();
            this.info_label_header_ = new System.Windows.Forms.Label();
            this.info_label_footer_ = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.tableLayoutPanel1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // folder_path_label_
            // 
            this.folder_path_label_.Dock = System.Windows.Forms.DockStyle.Fill;
            this.folder_path_label_.Location = new System.Drawing.Point(5, 89);
            this.folder_path_label_.Margin = new System.Windows.Forms.Padding(5);
            this.folder_path_label_.Name = "folder_path_label_";
            this.folder_path_label_.Size = new System.Drawing.Size(148, 150);
            this.folder_path_label_.TabIndex = 51;
            this.folder_path_label_.Text = "Eml files folder:";
            this.folder_path_label_.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // explore_button_
            // 
            this.explore_button_.AutoSize = true;
            this.explore_button_.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.explore_button_.BackgroundImage = global::EmailParser.Properties.Resources.folder_icon_gif;
            this.explore_button_.Location = new System.Drawing.Point(324, 5);
            this.explore_button_.Margin = new System.Windows.Forms.Padding(5);
            this.explore_button_.Name = "explore_button_";
            this.explore_button_.Padding = new System.Windows.Forms.Padding(3);
            this.explore_button_.Size = new System.Drawing.Size(115, 41);
            this.explore_button_.TabIndex = 13;
            this.explore_button_.Text = "Explore ...";
            this.explore_button_.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.explore_button_.UseVisualStyleBackColor = true;
            this.explore_button_.Click += new System.EventHandler(this.ExploreButtonClicked);
            // 
            // folder_path_
            // 
            this.folder_path_.BackColor = System.Drawing.SystemColors.Window;
            this.folder_path_.Enabled = false;
            this.folder_path_.Location = new System.Drawing.Point(5, 5);
            this.folder_path_.Margin = new System.Windows.Forms.Padding(5);
            this.folder_path_.Name = "folder_path_";
            this.folder_path_.Size = new System.Drawing.Size(309, 31);
            this.folder_path_.TabIndex = 12;
            // 
            // email_address_label_
            // 
            this.email_address_label_.AutoSize = true;
            this.email_address_label_.Dock = System.Windows.Forms.DockStyle.Fill;
            this.email_address_label_.Location = new System.Drawing.Point(5, 5);
            this.email_address_label_.Margin = new System.Windows.Forms.Padding(5);
            this.email_address_label_.Name = "email_address_label_";
            this.email_address_label_.Size = new System.Drawing.Size(148, 31);
            this.email_address_label_.TabIndex = 48;
            this.email_address_label_.Text = "Default email address:";
            // 
            // email_address_
            // 
            this.email_address_.Dock = System.Windows.Forms.DockStyle.Fill;
            this.email_address_.Location = new System.Drawing.Point(163, 5);
            this.email_address_.Margin = new System.Windows.Forms.Padding(5);
            this.email_address_.Name = "email_address_";
            this.email_address_.Size = new System.Drawing.Size(456, 31);
            this.email_address_.TabIndex = 11;
            // 
            // info_label_header_
            // 
            this.info_label_header_.AutoSize = true;
            this.info_label_header_.ForeColor = System.Drawing.SystemColors.GrayText;
            this.info_label_header_.Location = new System.Drawing.Point(5, 56);
            this.info_label_header_.Margin = new System.Windows.Forms.Padding(5);
            this.info_label_header_.Name = "info_label_header_";
            this.info_label_header_.Size = new System.Drawing.Size(448, 50);
            this.info_label_header_.TabIndex = 53;
            this.info_label_header_.Text = "A Source of type File System Folder can be used to automatically import information about emails that are inside some folder in your local drive.";
            // 
            // info_label_footer_
            // 
            this.info_label_footer_.ForeColor = System.Drawing.SystemColors.GrayText;
            this.info_label_footer_.Location = new System.Drawing.Point(163, 46);
            this.info_label_footer_.Margin = new System.Windows.Forms.Padding(5);
            this.info_label_footer_.Name = "info_label_footer_";
            this.info_label_footer_.Size = new System.Drawing.Size(346, 33);
            this.info_label_footer_.TabIndex = 54;
            this.info_label_footer_.Text = "Use the \"Default email address\" control only when the option \"Get sender name from" +
    " file\" will not be activated.";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel1, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.email_address_, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.info_label_footer_, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.email_address_label_, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.folder_path_label_, 0, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(624, 244);
            this.tableLayoutPanel1.TabIndex = 55;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.Controls.Add(this.folder_path_);
            this.flowLayoutPanel1.Controls.Add(this.explore_button_);
            this.flowLayoutPanel1.Controls.Add(this.info_label_header_);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(161, 87);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(460, 154);
            this.flowLayoutPanel1.TabIndex = 56;
            // 
            // EmailSourceFileSystemFolderControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "EmailSourceFileSystemFolderControl";
            this.Size = new System.Drawing.Size(624, 244);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
        private System.Windows.Forms.Label folder_path_label_;
        private System.Windows.Forms.Button explore_button_;
        private System.Windows.Forms.TextBox folder_path_;
        private System.Windows.Forms.Label email_address_label_;
        private System.Windows.Forms.TextBox email_address_;
        private System.Windows.Forms.Label info_label_header_;
        private System.Windows.Forms.Label info_label_footer_;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
    }
}
