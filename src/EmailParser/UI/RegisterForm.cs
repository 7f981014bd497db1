/*
 * Registration dialog with two routes: a key checked through a web request, or a licence pasted
 * into a text box and checked by Licensing.Validate. Requests run on BackgroundWorker threads
 * through IsInternetAvailable, which discards any response or error. The Register and skip paths
 * both end in btnOK_ServerResponed, which refreshes Licensing and closes the form whatever the
 * request returned.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Net;

namespace EmailParser.UI
{
    public class RegisterForm : Form
    {
        private IContainer components = null;
        private TableLayoutPanel tlpMain;
        private TableLayoutPanel tlpKey;
        private Label lblKey;
        private TextBox txtKey;
        private Button btnOK;
        private TableLayoutPanel tlpLicense;
        private Label lblLicense;
        private TextBox txtLicense;
        private LinkLabel lnkInfo;
        private Button btnClose;
        private Panel pnlLicense;
        private PictureBox picLoading;
        private LinkLabel lnkSkip;

        public RegisterForm()
        {
            InitializeComponent();
            var worker = new BackgroundWorker();
            worker.DoWork += IsInternetAvailable;
            // No completion handler is attached, so this first request only contacts the server.
            worker.RunWorkerAsync("http://registration.example/");
        }

        private void btnOK_ServerResponed(object sender, RunWorkerCompletedEventArgs e)
        {
            if (InvokeRequired)
            {
                // Re-posts itself to the UI thread when the completion arrives on another thread,
                // since Close has to run on the form's thread.
                this.BeginInvoke( (MethodInvoker) delegate { btnOK_ServerResponed(sender, e); } );
                return;
            }
            Licensing.Refresh();
            Close();
        }

        private void IsInternetAvailable(object sender, DoWorkEventArgs e)
        {
            try
            {
                var webRequest = WebRequest.Create((string)e.Argument);
                // The timeout is 5000 ms; a timeout or any other error is swallowed and just ends
                // the work item.
                webRequest.Timeout = 5000;
                var webResponse = webRequest.GetResponse();
            }

            catch (Exception)
            {
            }
        }

        void btnOK_Click(object sender, EventArgs e)
        {
            // The pattern has no anchors, so one letter or digit anywhere passes: "--a--" passes,
            // while "---" and an empty box fail.
            if (Regex.IsMatch(txtKey.Text, "[0-9a-zA-Z]") == false)
            {
                string msg = "";
                if (txtKey.Text != null)
                {
                    msg = txtKey.Text;
                }
                // Shows the rejected text beside the key box in a light red popup.
                PopupMessage.Show(txtKey, 5, 250, Color.FromArgb(243, 132, 132), msg);
                return;
            }

            picLoading.Visible = true;
            var worker = new BackgroundWorker();
            worker.DoWork += IsInternetAvailable;
            worker.RunWorkerCompleted += btnOK_ServerResponed;
            // EscapeDataString keeps characters such as & or spaces in the key from changing the
            // query.
            worker.RunWorkerAsync("http://registration.example/check_key/?key=" + Uri.EscapeDataString(txtKey.Text));
        }

        void btnSkip_ClickLink(object sender, LinkLabelLinkClickedEventArgs e)
        {
            var worker = new BackgroundWorker();
            worker.DoWork += IsInternetAvailable;
            worker.RunWorkerCompleted += btnOK_ServerResponed;
            worker.RunWorkerAsync("http://registration.example/skip_key");
        }

        void btnClose_Click(object sender, EventArgs e)
        {
            if (Licensing.Validate(txtLicense.Text))
            {
                MessageBox.Show("Thank you for registering " + Application.ProductName + ".");
                Close();
                return;
            }

            // An invalid licence keeps the form open for another try.
            DialogResult result = MessageBox.Show("The licence entered is not valid.");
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

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(RegisterForm));
            this.tlpMain = new TableLayoutPanel();
            this.tlpKey = new TableLayoutPanel();
            this.lblKey = new Label();
            this.btnOK = new Button();
            this.txtKey = new TextBox();
            this.picLoading = new PictureBox();
            this.lnkSkip = new LinkLabel();
            this.pnlLicense = new Panel();
            this.tlpLicense = new TableLayoutPanel();
            this.lblLicense = new Label();
            this.txtLicense = new TextBox();
            this.lnkInfo = new LinkLabel();
            this.btnClose = new Button();
            this.tlpMain.SuspendLayout();
            this.tlpKey.SuspendLayout();
            ((ISupportInitialize)this.picLoading).BeginInit();
            this.pnlLicense.SuspendLayout();
            this.tlpLicense.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpMain
            // 
            this.tlpMain.BackColor = Color.Transparent;
            this.tlpMain.ColumnCount = 1;
            this.tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tlpMain.Controls.Add(this.tlpKey, 0, 0);
            this.tlpMain.Controls.Add(this.pnlLicense, 0, 1);
            this.tlpMain.Dock = DockStyle.Fill;
            this.tlpMain.Location = new Point(0, 0);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 2;
            this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Percent, 60F));
            this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Percent, 40F));
            this.tlpMain.Size = new Size(713, 711);
            this.tlpMain.TabIndex = 0;
            // 
            // tlpKey
            // 
            this.tlpKey.BackColor = Color.Transparent;
            this.tlpKey.ColumnCount = 2;
            this.tlpKey.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tlpKey.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tlpKey.Controls.Add(this.lblKey, 0, 0);
            this.tlpKey.Controls.Add(this.btnOK, 1, 2);
            this.tlpKey.Controls.Add(this.txtKey, 0, 1);
            this.tlpKey.Controls.Add(this.picLoading, 0, 2);
            this.tlpKey.Controls.Add(this.lnkSkip, 0, 3);
            this.tlpKey.Dock = DockStyle.Fill;
            this.tlpKey.Location = new Point(3, 20);
            this.tlpKey.Margin = new Padding(3, 20, 3, 3);
            this.tlpKey.Name = "tlpKey";
            this.tlpKey.RowCount = 4;
            this.tlpKey.RowStyles.Add(new RowStyle());
            this.tlpKey.RowStyles.Add(new RowStyle());
            this.tlpKey.RowStyles.Add(new RowStyle());
            this.tlpKey.RowStyles.Add(new RowStyle());
            this.tlpKey.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tlpKey.Size = new Size(707, 403);
            this.tlpKey.TabIndex = 1;
            // 
            // lblKey
            // 
            this.lblKey.AutoSize = true;
            this.tlpKey.SetColumnSpan(this.lblKey, 2);
            this.lblKey.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblKey.Location = new Point(5, 5);
            this.lblKey.Margin = new Padding(5);
            this.lblKey.Name = "lblKey";
            this.lblKey.Padding = new Padding(5);
            this.lblKey.Size = new Size(614, 39);
            this.lblKey.TabIndex = 0;
            this.lblKey.Text = "Enter your registration key:";
            // 
            // btnOK
            // 
            this.btnOK.AutoSize = true;
            this.btnOK.Dock = DockStyle.Fill;
            this.btnOK.Location = new Point(368, 134);
            this.btnOK.Margin = new Padding(15);
            this.btnOK.Name = "btnOK";
            this.btnOK.Padding = new Padding(5);
            this.btnOK.Size = new Size(324, 70);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "Register";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // txtKey
            // 
            this.tlpKey.SetColumnSpan(this.txtKey, 2);
            this.txtKey.Dock = DockStyle.Fill;
            this.txtKey.Font = new Font("Microsoft Sans Serif", 10.875F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtKey.Location = new Point(15, 64);
            this.txtKey.Margin = new Padding(15);
            this.txtKey.Name = "txtKey";
            this.txtKey.Size = new Size(677, 40);
            this.txtKey.TabIndex = 1;
            // 
            // picLoading
            // 
            this.picLoading.Dock = DockStyle.Right;
            this.picLoading.Image = Properties.Resources.anim2;
            this.picLoading.Location = new Point(300, 122);
            this.picLoading.Name = "picLoading";
            this.picLoading.Size = new Size(50, 94);
            this.picLoading.SizeMode = PictureBoxSizeMode.CenterImage;
            this.picLoading.TabIndex = 4;
            this.picLoading.TabStop = false;
            this.picLoading.Visible = false;
            // 
            // lnkSkip
            // 
            this.tlpKey.SetColumnSpan(this.lnkSkip, 2);
            this.lnkSkip.Dock = DockStyle.Fill;
            this.lnkSkip.LinkArea = new LinkArea(169, 51);
            this.lnkSkip.Location = new Point(3, 219);
            this.lnkSkip.Name = "lnkSkip";
            this.lnkSkip.Padding = new Padding(5);
            this.lnkSkip.Size = new Size(701, 184);
            this.lnkSkip.TabIndex = 5;
            this.lnkSkip.TabStop = true;
            this.lnkSkip.Text = resources.GetString("lnkSkip.Text");
            this.lnkSkip.TextAlign = ContentAlignment.TopRight;
            this.lnkSkip.UseCompatibleTextRendering = true;
            this.lnkSkip.LinkClicked += new LinkLabelLinkClickedEventHandler(this.btnSkip_ClickLink);
            // 
            // pnlLicense
            // 
            this.pnlLicense.BackgroundImage = Properties.Resources.secure_background;
            this.pnlLicense.BackgroundImageLayout = ImageLayout.None;
            this.pnlLicense.Controls.Add(this.tlpLicense);
            this.pnlLicense.Dock = DockStyle.Fill;
            this.pnlLicense.Location = new Point(3, 429);
            this.pnlLicense.Name = "pnlLicense";
            this.pnlLicense.Size = new Size(707, 279);
            this.pnlLicense.TabIndex = 4;
            // 
            // tlpLicense
            // 
            this.tlpLicense.BackColor = Color.Transparent;
            this.tlpLicense.ColumnCount = 2;
            this.tlpLicense.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tlpLicense.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tlpLicense.Controls.Add(this.lblLicense, 0, 0);
            this.tlpLicense.Controls.Add(this.txtLicense, 0, 1);
            this.tlpLicense.Controls.Add(this.lnkInfo, 0, 2);
            this.tlpLicense.Controls.Add(this.btnClose, 1, 2);
            this.tlpLicense.Dock = DockStyle.Fill;
            this.tlpLicense.Location = new Point(0, 0);
            this.tlpLicense.Name = "tlpLicense";
            this.tlpLicense.RowCount = 3;
            this.tlpLicense.RowStyles.Add(new RowStyle());
            this.tlpLicense.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tlpLicense.RowStyles.Add(new RowStyle());
            this.tlpLicense.Size = new Size(707, 279);
            this.tlpLicense.TabIndex = 2;
            // 
            // lblLicense
            // 
            this.lblLicense.AutoSize = true;
            this.tlpLicense.SetColumnSpan(this.lblLicense, 2);
            this.lblLicense.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblLicense.Location = new Point(5, 5);
            this.lblLicense.Margin = new Padding(5);
            this.lblLicense.Name = "lblLicense";
            this.lblLicense.Padding = new Padding(5);
            this.lblLicense.Size = new Size(479, 39);
            this.lblLicense.TabIndex = 0;
            this.lblLicense.Text = "Or paste your licence here:";
            // 
            // txtLicense
            // 
            this.tlpLicense.SetColumnSpan(this.txtLicense, 2);
            this.txtLicense.Dock = DockStyle.Fill;
            this.txtLicense.Location = new Point(15, 64);
            this.txtLicense.Margin = new Padding(15);
            this.txtLicense.Multiline = true;
            this.txtLicense.Name = "txtLicense";
            this.txtLicense.Size = new Size(677, 100);
            this.txtLicense.TabIndex = 1;
            // 
            // lnkInfo
            // 
            this.lnkInfo.AutoSize = true;
            this.lnkInfo.Dock = DockStyle.Fill;
            this.lnkInfo.Location = new Point(3, 179);
            this.lnkInfo.Name = "lnkInfo";
            this.lnkInfo.Size = new Size(347, 100);
            this.lnkInfo.TabIndex = 3;
            this.lnkInfo.TabStop = true;
            this.lnkInfo.Text = "More information";
            this.lnkInfo.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // btnClose
            // 
            this.btnClose.AutoSize = true;
            this.btnClose.Dock = DockStyle.Fill;
            this.btnClose.Location = new Point(368, 194);
            this.btnClose.Margin = new Padding(15);
            this.btnClose.Name = "btnClose";
            this.btnClose.Padding = new Padding(5);
            this.btnClose.Size = new Size(324, 70);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // RegisterForm
            // 
            this.AutoScaleDimensions = new SizeF(12F, 25F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.BackgroundImage = Properties.Resources.mail_background1;
            this.BackgroundImageLayout = ImageLayout.None;
            this.ClientSize = new Size(713, 711);
            this.ControlBox = false;
            this.Controls.Add(this.tlpMain);
            this.Name = "RegisterForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Registration";
            this.tlpMain.ResumeLayout(false);
            this.tlpKey.ResumeLayout(false);
            this.tlpKey.PerformLayout();
            ((ISupportInitialize)this.picLoading).EndInit();
            this.pnlLicense.ResumeLayout(false);
            this.tlpLicense.ResumeLayout(false);
            this.tlpLicense.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
