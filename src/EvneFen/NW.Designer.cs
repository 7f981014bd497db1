namespace EvneFen {
	partial class NW {
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NW));
			this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.m_toolstrip_view_info = new System.Windows.Forms.ToolStripMenuItem();
			this.m_toolstrip_exit = new System.Windows.Forms.ToolStripMenuItem();
			this.m_notifyicon1 = new System.Windows.Forms.NotifyIcon(this.components);
			this.m_toolstrip_button_gettoexit = new System.Windows.Forms.ToolStripButton();
			this.m_splitcontainer_panel = new System.Windows.Forms.SplitContainer();
			this.m_toolstrip1 = new System.Windows.Forms.ToolStrip();
			this.m_toolstrip_button_run_manually = new System.Windows.Forms.ToolStripButton();
			this.m_toolstrip_button_stop_manually = new System.Windows.Forms.ToolStripButton();
			this.m_toolstrip_button_stop = new System.Windows.Forms.ToolStripButton();
			this.m_toolstrip_button_open_mail_file = new System.Windows.Forms.ToolStripButton();
			this.m_toolstrip_button_edit_settings = new System.Windows.Forms.ToolStripButton();
			this.m_toolstrip_button_register = new System.Windows.Forms.ToolStripButton();
			this.m_toolstrip_button_view_license = new System.Windows.Forms.ToolStripButton();
			this.m_outsidetray = new EvneFen.NW_OutsideTray();
			this.m_insidetray = new EvneFen.NW_InsideTray();
			this.contextMenuStrip1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_splitcontainer_panel)).BeginInit();
			this.m_splitcontainer_panel.Panel1.SuspendLayout();
			this.m_splitcontainer_panel.Panel2.SuspendLayout();
			this.m_splitcontainer_panel.SuspendLayout();
			this.m_toolstrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// contextMenuStrip1
			// 
			this.contextMenuStrip1.ImageScalingSize = new System.Drawing.Size(32, 32);
			this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_toolstrip_view_info,
            this.m_toolstrip_exit});
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			this.contextMenuStrip1.Size = new System.Drawing.Size(333, 80);
			// 
			// m_toolstrip_view_info
			// 
			this.m_toolstrip_view_info.Name = "m_toolstrip_view_info";
			this.m_toolstrip_view_info.Size = new System.Drawing.Size(332, 38);
			this.m_toolstrip_view_info.Text = "View Email Parser";
			this.m_toolstrip_view_info.Click += new System.EventHandler(this.exitToolStripMenuItem1_Click);
			// 
			// m_toolstrip_exit
			// 
			this.m_toolstrip_exit.Name = "m_toolstrip_exit";
			this.m_toolstrip_exit.Size = new System.Drawing.Size(332, 38);
			this.m_toolstrip_exit.Text = "Exit";
			this.m_toolstrip_exit.Click += new System.EventHandler(this.hideToolStripMenuItem1_Click);
			// 
			// m_notifyicon1
			// 
			this.m_notifyicon1.BalloonTipIcon = System.Windows.Forms.ToolTipIcon.Info;
			this.m_notifyicon1.Text = "Email Parser";
			this.m_notifyicon1.ContextMenuStrip = this.contextMenuStrip1;
			this.m_notifyicon1.Icon = ((System.Drawing.Icon)(resources.GetObject("m_notifyicon1.Icon")));
			this.m_notifyicon1.BalloonTipTitle = "Email Parser";
			this.m_notifyicon1.BalloonTipText = "Email Parser";
			this.m_notifyicon1.DoubleClick += new System.EventHandler(this.notifyIcon1_DoubleClick);
			// 
			// m_toolstrip_button_gettoexit
			// 
			this.m_toolstrip_button_gettoexit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.m_toolstrip_button_gettoexit.Image = (System.Drawing.Image)resources.GetObject("m_toolstrip_button_gettoexit.Image");
			this.m_toolstrip_button_gettoexit.ImageTransparentColor = System.Drawing.Color.White;
			this.m_toolstrip_button_gettoexit.Name = "m_toolstrip_button_gettoexit";
			this.m_toolstrip_button_gettoexit.Size = new System.Drawing.Size(23, 22);
			this.m_toolstrip_button_gettoexit.Text = "m_toolstrip_button_gettoexit";
			// 
			// m_splitcontainer_panel
			// 
			this.m_splitcontainer_panel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_splitcontainer_panel.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.m_splitcontainer_panel.Location = new System.Drawing.Point(0, 568);
			this.m_splitcontainer_panel.Margin = new System.Windows.Forms.Padding(192, 163, 192, 163);
			this.m_splitcontainer_panel.Name = "m_splitcontainer_panel";
			// 
			// m_splitcontainer_panel.Panel1
			// 
			this.m_splitcontainer_panel.Panel1.Controls.Add(this.m_outsidetray);
			// 
			// m_splitcontainer_panel.Panel2
			// 
			this.m_splitcontainer_panel.Panel2.Controls.Add(this.m_insidetray);
			this.m_splitcontainer_panel.Size = new System.Drawing.Size(1974, 815);
			this.m_splitcontainer_panel.SplitterDistance = 350;
			this.m_splitcontainer_panel.SplitterWidth = 28;
			this.m_splitcontainer_panel.TabIndex = 10;
			// 
			// m_toolstrip1
			// 
			this.m_toolstrip1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.m_toolstrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.m_toolstrip1.ImageScalingSize = new System.Drawing.Size(50, 5);
			this.m_toolstrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_toolstrip_button_run_manually,
            this.m_toolstrip_button_stop_manually,
            this.m_toolstrip_button_stop,
            this.m_toolstrip_button_open_mail_file,
            this.m_toolstrip_button_edit_settings,
            this.m_toolstrip_button_register,
            this.m_toolstrip_button_view_license});
			this.m_toolstrip1.Location = new System.Drawing.Point(0, 0);
			this.m_toolstrip1.Margin = new System.Windows.Forms.Padding(0);
			this.m_toolstrip1.Name = "m_toolstrip1";
			this.m_toolstrip1.Size = new System.Drawing.Size(1974, 568);
			this.m_toolstrip1.Stretch = true;
			this.m_toolstrip1.TabIndex = 20;
			this.m_toolstrip1.Text = "Stop &Running";
			// 
			// m_toolstrip_button_run_manually
			// 
			this.m_toolstrip_button_run_manually.Image = global::EvneFen.Properties.Resources.run2;
			this.m_toolstrip_button_run_manually.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.m_toolstrip_button_run_manually.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.m_toolstrip_button_run_manually.ImageTransparentColor = System.Drawing.Color.White;
			this.m_toolstrip_button_run_manually.Margin = new System.Windows.Forms.Padding(10);
			this.m_toolstrip_button_run_manually.Name = "m_toolstrip_button_run_manually";
			this.m_toolstrip_button_run_manually.Padding = new System.Windows.Forms.Padding(50, 5, 50, 5);
			this.m_toolstrip_button_run_manually.Size = new System.Drawing.Size(360, 548);
			this.m_toolstrip_button_run_manually.Text = "Run Import &Manually";
			this.m_toolstrip_button_run_manually.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.m_toolstrip_button_run_manually.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.m_toolstrip_button_run_manually.Click += new System.EventHandler(this.run_now);
			// 
			// m_toolstrip_button_stop_manually
			// 
			this.m_toolstrip_button_stop_manually.Image = global::EvneFen.Properties.Resources.stop2;
			this.m_toolstrip_button_stop_manually.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.m_toolstrip_button_stop_manually.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.m_toolstrip_button_stop_manually.ImageTransparentColor = System.Drawing.Color.White;
			this.m_toolstrip_button_stop_manually.Margin = new System.Windows.Forms.Padding(10);
			this.m_toolstrip_button_stop_manually.Name = "m_toolstrip_button_stop_manually";
			this.m_toolstrip_button_stop_manually.Padding = new System.Windows.Forms.Padding(50, 5, 50, 5);
			this.m_toolstrip_button_stop_manually.Size = new System.Drawing.Size(360, 548);
			this.m_toolstrip_button_stop_manually.Text = "Stop &Running";
			this.m_toolstrip_button_stop_manually.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.m_toolstrip_button_stop_manually.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.m_toolstrip_button_stop_manually.Visible = false;
			this.m_toolstrip_button_stop_manually.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
			// 
			// m_toolstrip_button_stop
			// 
			this.m_toolstrip_button_stop.Image = global::EvneFen.Properties.Resources.stop2;
			this.m_toolstrip_button_stop.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.m_toolstrip_button_stop.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.m_toolstrip_button_stop.ImageTransparentColor = System.Drawing.Color.White;
			this.m_toolstrip_button_stop.Margin = new System.Windows.Forms.Padding(10);
			this.m_toolstrip_button_stop.Name = "m_toolstrip_button_stop";
			this.m_toolstrip_button_stop.Padding = new System.Windows.Forms.Padding(50, 5, 50, 5);
			this.m_toolstrip_button_stop.Size = new System.Drawing.Size(360, 548);
			this.m_toolstrip_button_stop.Text = "Stop &Running";
			this.m_toolstrip_button_stop.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.m_toolstrip_button_stop.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.m_toolstrip_button_stop.Visible = false;
			this.m_toolstrip_button_stop.Click += new System.EventHandler(this.log_info_clicked);
			// 
			// m_toolstrip_button_open_mail_file
			// 
			this.m_toolstrip_button_open_mail_file.Image = global::EvneFen.Properties.Resources.mail;
			this.m_toolstrip_button_open_mail_file.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.m_toolstrip_button_open_mail_file.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.m_toolstrip_button_open_mail_file.ImageTransparentColor = System.Drawing.Color.White;
			this.m_toolstrip_button_open_mail_file.Margin = new System.Windows.Forms.Padding(5);
			this.m_toolstrip_button_open_mail_file.Name = "m_toolstrip_button_open_mail_file";
			this.m_toolstrip_button_open_mail_file.Padding = new System.Windows.Forms.Padding(5);
			this.m_toolstrip_button_open_mail_file.Size = new System.Drawing.Size(270, 558);
			this.m_toolstrip_button_open_mail_file.Text = "Add &MBOX File";
			this.m_toolstrip_button_open_mail_file.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.m_toolstrip_button_open_mail_file.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.m_toolstrip_button_open_mail_file.Click += new System.EventHandler(this.when_toolstrip_open_mail_file_is_clicked);
			// 
			// m_toolstrip_button_edit_settings
			// 
			this.m_toolstrip_button_edit_settings.Image = global::EvneFen.Properties.Resources.preferences;
			this.m_toolstrip_button_edit_settings.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.m_toolstrip_button_edit_settings.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.m_toolstrip_button_edit_settings.ImageTransparentColor = System.Drawing.Color.White;
			this.m_toolstrip_button_edit_settings.Margin = new System.Windows.Forms.Padding(5);
			this.m_toolstrip_button_edit_settings.Name = "m_toolstrip_button_edit_settings";
			this.m_toolstrip_button_edit_settings.Padding = new System.Windows.Forms.Padding(5);
			this.m_toolstrip_button_edit_settings.Size = new System.Drawing.Size(526, 558);
			this.m_toolstrip_button_edit_settings.Text = "Edit Email &Parser Settings";
			this.m_toolstrip_button_edit_settings.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.m_toolstrip_button_edit_settings.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.m_toolstrip_button_edit_settings.Click += new System.EventHandler(this.when_toolstrip_edit_settings_is_clicked);
			// 
			// m_toolstrip_button_register
			// 
			this.m_toolstrip_button_register.Image = global::EvneFen.Properties.Resources.secure1;
			this.m_toolstrip_button_register.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.m_toolstrip_button_register.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.m_toolstrip_button_register.ImageTransparentColor = System.Drawing.Color.White;
			this.m_toolstrip_button_register.Margin = new System.Windows.Forms.Padding(5);
			this.m_toolstrip_button_register.Name = "m_toolstrip_button_register";
			this.m_toolstrip_button_register.Padding = new System.Windows.Forms.Padding(5);
			this.m_toolstrip_button_register.Size = new System.Drawing.Size(526, 558);
			this.m_toolstrip_button_register.Text = "Register or Evaluate Software";
			this.m_toolstrip_button_register.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.m_toolstrip_button_register.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.m_toolstrip_button_register.ToolTipText = "Register or Evaluate Software";
			this.m_toolstrip_button_register.Click += new System.EventHandler(this.toolStripButton5_Click);
			// 
			// m_toolstrip_button_view_license
			// 
			this.m_toolstrip_button_view_license.Image = global::EvneFen.Properties.Resources.book_open_flat;
			this.m_toolstrip_button_view_license.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.m_toolstrip_button_view_license.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.m_toolstrip_button_view_license.ImageTransparentColor = System.Drawing.Color.White;
			this.m_toolstrip_button_view_license.Margin = new System.Windows.Forms.Padding(5);
			this.m_toolstrip_button_view_license.Name = "m_toolstrip_button_view_license";
			this.m_toolstrip_button_view_license.Padding = new System.Windows.Forms.Padding(5);
			this.m_toolstrip_button_view_license.Size = new System.Drawing.Size(246, 222);
			this.m_toolstrip_button_view_license.Text = "About $PRODUCT2";
			this.m_toolstrip_button_view_license.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.m_toolstrip_button_view_license.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.m_toolstrip_button_view_license.Click += new System.EventHandler(this.toolStripButton15_Click);
			// 
			// m_outsidetray
			// 
			this.m_outsidetray.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.m_outsidetray.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_outsidetray.Location = new System.Drawing.Point(0, 0);
			this.m_outsidetray.Margin = new System.Windows.Forms.Padding(256, 208, 256, 208);
			this.m_outsidetray.Name = "m_outsidetray";
			this.m_outsidetray.Size = new System.Drawing.Size(350, 815);
			this.m_outsidetray.TabIndex = 2;
			// 
			// m_insidetray
			// 
			this.m_insidetray.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.m_insidetray.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_insidetray.Location = new System.Drawing.Point(0, 0);
			this.m_insidetray.Margin = new System.Windows.Forms.Padding(256, 208, 256, 208);
			this.m_insidetray.Name = "m_insidetray";
			this.m_insidetray.Size = new System.Drawing.Size(1596, 815);
			this.m_insidetray.TabIndex = 9;
			// 
			// NW
			// 
			this.AllowDrop = true;
			this.AutoScaleDimensions = new System.Drawing.SizeF(12F, 25F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1974, 1383);
			this.Controls.Add(this.m_splitcontainer_panel);
			this.Controls.Add(this.m_toolstrip1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Margin = new System.Windows.Forms.Padding(192, 163, 192, 163);
			this.Name = "NW";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "EvneFen";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormCloseQuery);
			this.Resize += new System.EventHandler(this.NW_Resize);
			this.DragDrop += new System.Windows.Forms.DragEventHandler(this.NW_DragDrop);
			this.DragEnter += new System.Windows.Forms.DragEventHandler(this.NW_DragEnter);
			this.contextMenuStrip1.ResumeLayout(false);
			this.m_splitcontainer_panel.Panel1.ResumeLayout(false);
			this.m_splitcontainer_panel.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.m_splitcontainer_panel)).EndInit();
			this.m_splitcontainer_panel.ResumeLayout(false);
			this.m_toolstrip1.ResumeLayout(false);
			this.m_toolstrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
		private System.Windows.Forms.NotifyIcon m_notifyicon1;
		private System.Windows.Forms.ToolStripMenuItem m_toolstrip_view_info;
		private System.Windows.Forms.ToolStripMenuItem m_toolstrip_exit;
		private NW_OutsideTray m_outsidetray;
		private NW_InsideTray m_insidetray;
		private System.Windows.Forms.ToolStripButton m_toolstrip_button_gettoexit;
		private System.Windows.Forms.SplitContainer m_splitcontainer_panel;
		private System.Windows.Forms.ToolStrip m_toolstrip1;
		private System.Windows.Forms.ToolStripButton m_toolstrip_button_run_manually;
		private System.Windows.Forms.ToolStripButton m_toolstrip_button_stop_manually;
		private System.Windows.Forms.ToolStripButton m_toolstrip_button_stop;
		private System.Windows.Forms.ToolStripButton m_toolstrip_button_open_mail_file;
		private System.Windows.Forms.ToolStripButton m_toolstrip_button_edit_settings;
		private System.Windows.Forms.ToolStripButton m_toolstrip_button_register;
		private System.Windows.Forms.ToolStripButton m_toolstrip_button_view_license;
	}
}
