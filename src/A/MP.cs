/*
 * Runs a license activation window for the license object it is given, whose caller opens it
 * through ShowActivationDialog and reads the outcome afterwards. The window stacks four panels
 * (info, key entry, message, serial view), and ShowPanel shows one of them at a time after
 * refilling its text and the left-hand bar of usage meters from the license. Entering a key builds
 * a fresh license of the same runtime type, tries the key on it, and swaps it in for the held
 * license only when its ZK status ends at zero. After the dialog closes, ShowActivationDialog
 * compares the held license with the one it started with, copies any change back into the
 * original, and returns whether activation holds.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Diagnostics;
using System.ServiceModel;
using System.ServiceModel.Description;
using A;

namespace A
{
    internal class MP : Form
    {
        private Panel subPanel;
        private Button btnLogin;
        private Button btnActivate;
        internal Button btnOk;
        private Label topLabel;
        private Label lblLogin;
        private Label lblActivateProduct;
        private Label lblRegistered;
        private Panel panInfo;
        private Panel panActivation;
        private Button btnOk2;
        private Button btnPaste;
        private Button btnLoad;
        private TextBox txtKeyText;
        private Label lblSerialNumber2;
        private Button btnCancel;
        private Label lblErrorMsg;
        private Panel panMsgBox;
        private Label lblMsgBox;
        private Label lblMsgTitle;
        internal Button btnOk3;
        private Label lblSerialNumber;
        private Button btnView;
        private Button btnForgotSN;
        private Panel panViewSerial;
        private Label lblView;
        private Button btnOk4;
        private Button btnCopy;
        private TextBox txtSerial;
        private string productName;
        /// <summary>
        /// Shared license state that every Fill method reads; btnOk2_Click may replace it with a
        /// newly activated instance, so the object here can differ from the one passed in.
        /// </summary>
        internal OD license;
        /// <summary>
        /// Assigned only in FormActivation_Load, so ShowPanel cannot run before the form has
        /// loaded.
        /// </summary>
        private Panel[] panels;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// RP.U makes Load open the info panel; any other value opens the key-entry panel directly.
        /// </summary>
        private RP startMode = RP.U;
        private bool showForgotSerial = false;
        private string purchaseUrl = "https://www.activation.example/connect_paypal.php";
        internal bool checkExpiration = false;
        /// <summary>
        /// Set only by the View Serial button so the Closing handler leaves the close result alone
        /// instead of forcing OK.
        /// </summary>
        private bool viewSerialRequested = false;
        /// <summary>
        /// Leaves license null, so a caller using this constructor must assign license before the
        /// form loads, because every panel fill reads it.
        /// </summary>
        internal MP()
        {
            InitializeComponent();
        }
        public MP(OD license) : this()
        {
            this.license = license;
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
        /// Builds the four overlapping panels at scattered design positions; their final placement
        /// comes from ShowPanel docking the chosen one to Fill. btnOk and btnOk3 carry
        /// DialogResult.OK so clicking them ends the modal dialog, while btnOk4, captioned Cancel,
        /// only navigates back to key entry.
        /// </summary>
        private void InitializeComponent()
        {
            this.subPanel = new Panel();
            this.btnLogin = new Button();
            this.btnActivate = new Button();
            this.btnOk = new Button();
            topLabel = new Label();
            lblLogin = new Label();
            lblActivateProduct = new Label();
            lblRegistered = new Label();
            panInfo = new Panel();
            this.lblSerialNumber = new Label();
            btnView = new Button();
            panActivation = new Panel();
            btnForgotSN = new Button();
            this.lblErrorMsg = new Label();
            this.btnCancel = new Button();
            btnOk2 = new Button();
            this.btnPaste = new Button();
            this.btnLoad = new Button();
            this.txtKeyText = new TextBox();
            this.lblSerialNumber2 = new Label();
            panMsgBox = new Panel();
            btnOk3 = new Button();
            lblMsgBox = new Label();
            lblMsgTitle = new Label();
            this.panViewSerial = new Panel();
            btnOk4 = new Button();
            btnCopy = new Button();
            txtSerial = new TextBox();
            lblView = new Label();
            panInfo.SuspendLayout();
            panActivation.SuspendLayout();
            panMsgBox.SuspendLayout();
            this.panViewSerial.SuspendLayout();
            this.SuspendLayout();
            this.subPanel.BorderStyle = BorderStyle.FixedSingle;
            this.subPanel.Dock = DockStyle.Left;
            this.subPanel.Location = new Point(0, 0);
            this.subPanel.Name = "subPanel";
            this.subPanel.Size = new Size(196, 466);
            this.subPanel.TabIndex = 3;
            this.btnLogin.Location = new Point(19, 178);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.Size = new Size(150, 29);
            this.btnLogin.TabIndex = 1;
            this.btnLogin.Text = "&Login / Create Account";
            this.btnLogin.Click += new EventHandler(this.btnLogin_Click);
            this.btnActivate.Location = new Point(19, 265);
            this.btnActivate.Name = "btnActivate";
            this.btnActivate.Size = new Size(150, 29);
            this.btnActivate.TabIndex = 2;
            this.btnActivate.Text = "&Activate Product";
            this.btnActivate.Click += new EventHandler(this.btnActivate_Click);
            this.btnOk.DialogResult = DialogResult.OK;
            this.btnOk.Location = new Point(19, 99);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(150, 29);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "&Ok";
            topLabel.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, Convert.ToByte(0));
            topLabel.Location = new Point(15, 10);
            topLabel.Name = "_topLabel";
            topLabel.Size = new Size(414, 36);
            topLabel.TabIndex = 2;
            topLabel.Text = "_topLabel";
            lblLogin.Location = new Point(15, 133);
            lblLogin.Name = "lblLogin";
            lblLogin.Size = new Size(411, 39);
            lblLogin.TabIndex = 4;
            lblLogin.Text = "_label";
            lblLogin.TextAlign = ContentAlignment.BottomLeft;
            lblActivateProduct.Location = new Point(15, 220);
            lblActivateProduct.Name = "lblActivateProduct";
            lblActivateProduct.Size = new Size(411, 42);
            lblActivateProduct.TabIndex = 4;
            lblActivateProduct.Text = "_label";
            lblActivateProduct.TextAlign = ContentAlignment.BottomLeft;
            lblRegistered.Location = new Point(15, 55);
            lblRegistered.Name = "lblRegistered";
            lblRegistered.Size = new Size(414, 41);
            lblRegistered.TabIndex = 4;
            lblRegistered.Text = "_registeredLabel";
            lblRegistered.TextAlign = ContentAlignment.BottomLeft;
            panInfo.Controls.Add(topLabel);
            panInfo.Controls.Add(lblRegistered);
            panInfo.Controls.Add(this.btnLogin);
            panInfo.Controls.Add(this.lblSerialNumber);
            panInfo.Controls.Add(lblActivateProduct);
            panInfo.Controls.Add(btnView);
            panInfo.Controls.Add(this.btnActivate);
            panInfo.Controls.Add(lblLogin);
            panInfo.Controls.Add(this.btnOk);
            panInfo.Location = new Point(230, 27);
            panInfo.Name = "panInfo";
            panInfo.Size = new Size(446, 390);
            panInfo.TabIndex = 5;
            this.lblSerialNumber.Location = new Point(15, 299);
            this.lblSerialNumber.Name = "lblSerialNumber";
            this.lblSerialNumber.Size = new Size(411, 42);
            this.lblSerialNumber.TabIndex = 4;
            this.lblSerialNumber.Text = "_label";
            this.lblSerialNumber.TextAlign = ContentAlignment.BottomLeft;
            btnView.Location = new Point(19, 344);
            btnView.Name = "btnView";
            btnView.Size = new Size(150, 29);
            btnView.TabIndex = 3;
            btnView.Text = "View Serial";
            btnView.Click += new EventHandler(this.btnView_Click);
            panActivation.Controls.Add(btnForgotSN);
            panActivation.Controls.Add(this.lblErrorMsg);
            panActivation.Controls.Add(this.btnCancel);
            panActivation.Controls.Add(btnOk2);
            panActivation.Controls.Add(this.btnPaste);
            panActivation.Controls.Add(this.btnLoad);
            panActivation.Controls.Add(this.txtKeyText);
            panActivation.Controls.Add(this.lblSerialNumber2);
            panActivation.Location = new Point(203, 157);
            panActivation.Name = "panActivation";
            panActivation.Size = new Size(446, 389);
            panActivation.TabIndex = 7;
            btnForgotSN.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right));
            btnForgotSN.Location = new Point(273, 196);
            btnForgotSN.Name = "btnForgotSN";
            btnForgotSN.Size = new Size(158, 30);
            btnForgotSN.TabIndex = 13;
            btnForgotSN.Text = "Forgot serial number?";
            btnForgotSN.Click += new EventHandler(btnForgotSN_Click);
            this.lblErrorMsg.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right)));
            this.lblErrorMsg.ForeColor = Color.Red;
            this.lblErrorMsg.Location = new Point(12, 229);
            this.lblErrorMsg.Name = "lblErrorMsg";
            this.lblErrorMsg.Size = new Size(423, 90);
            this.lblErrorMsg.TabIndex = 10;
            this.lblErrorMsg.Text = "Error msg";
            this.btnCancel.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right));
            this.btnCancel.Location = new Point(287, 350);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(148, 27);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            btnOk2.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left));
            btnOk2.Location = new Point(11, 197);
            btnOk2.Name = "btnOk2";
            btnOk2.Size = new Size(149, 29);
            btnOk2.TabIndex = 3;
            btnOk2.Text = "&Ok";
            btnOk2.Click += new EventHandler(this.btnOk2_Click);
            this.btnPaste.Location = new Point(13, 40);
            this.btnPaste.Name = "btnPaste";
            this.btnPaste.Size = new Size(156, 33);
            this.btnPaste.TabIndex = 1;
            this.btnPaste.Text = "PASTE serial number";
            this.btnPaste.Click += new EventHandler(btnPaste_Click);
            this.btnLoad.Location = new Point(175, 40);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Size = new Size(132, 33);
            this.btnLoad.TabIndex = 0;
            this.btnLoad.Text = "Load key from file";
            this.btnLoad.Click += new EventHandler(this.btnLoad_Click);
            this.txtKeyText.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.txtKeyText.Location = new Point(10, 79);
            this.txtKeyText.Multiline = true;
            this.txtKeyText.Name = "txtKeyText";
            this.txtKeyText.Size = new Size(421, 112);
            this.txtKeyText.TabIndex = 2;
            this.lblSerialNumber2.Location = new Point(12, 8);
            this.lblSerialNumber2.Name = "lblSerialNumber2";
            this.lblSerialNumber2.Size = new Size(429, 29);
            this.lblSerialNumber2.TabIndex = 4;
            this.lblSerialNumber2.Text = "Paste the full serial number:";
            panMsgBox.Controls.Add(btnOk3);
            panMsgBox.Controls.Add(lblMsgBox);
            panMsgBox.Controls.Add(lblMsgTitle);
            panMsgBox.Location = new Point(214, 117);
            panMsgBox.Name = "panMsgBox";
            panMsgBox.Size = new Size(464, 299);
            panMsgBox.TabIndex = 8;
            btnOk3.DialogResult = DialogResult.OK;
            btnOk3.Location = new Point(22, 50);
            btnOk3.Name = "btnOk3";
            btnOk3.Size = new Size(150, 29);
            btnOk3.TabIndex = 5;
            btnOk3.Text = "Ok";
            btnOk3.Click += new EventHandler(this.btnOk3_Click);
            lblMsgBox.Location = new Point(19, 90);
            lblMsgBox.Name = "lblMsgBox";
            lblMsgBox.Size = new Size(409, 190);
            lblMsgBox.TabIndex = 4;
            lblMsgBox.Text = "_bottomLabel";
            lblMsgTitle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, Convert.ToByte(0));
            lblMsgTitle.Location = new Point(19, 11);
            lblMsgTitle.Name = "lblMsgTitle";
            lblMsgTitle.Size = new Size(411, 36);
            lblMsgTitle.TabIndex = 3;
            lblMsgTitle.Text = "_topLabel";
            lblMsgTitle.TextAlign = ContentAlignment.BottomLeft;
            this.panViewSerial.Controls.Add(btnOk4);
            this.panViewSerial.Controls.Add(btnCopy);
            this.panViewSerial.Controls.Add(txtSerial);
            this.panViewSerial.Controls.Add(lblView);
            this.panViewSerial.Location = new Point(295, 10);
            this.panViewSerial.Name = "panViewSerial";
            this.panViewSerial.Size = new Size(448, 379);
            this.panViewSerial.TabIndex = 9;
            btnOk4.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right));
            btnOk4.Location = new Point(289, 341);
            btnOk4.Name = "btnOk4";
            btnOk4.Size = new Size(148, 27);
            btnOk4.TabIndex = 6;
            btnOk4.Text = "Cancel";
            btnOk4.Click += new EventHandler(btnOk4_Click);
            btnCopy.Location = new Point(8, 97);
            btnCopy.Name = "btnCopy";
            btnCopy.Size = new Size(160, 28);
            btnCopy.TabIndex = 2;
            btnCopy.Text = "Copy to clipboard";
            btnCopy.Click += new EventHandler(btnCopy_Click);
            txtSerial.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            txtSerial.Location = new Point(7, 73);
            txtSerial.Name = "txt";
            txtSerial.ReadOnly = true;
            txtSerial.Size = new Size(428, 21);
            txtSerial.TabIndex = 1;
            lblView.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            lblView.Location = new Point(6, 15);
            lblView.Name = "lblView";
            lblView.Size = new Size(431, 51);
            lblView.TabIndex = 0;
            lblView.Text = "Your serial number is:";
            AutoScaleBaseSize = new Size(6, 14);
            ClientSize = new Size(834, 466);
            this.Controls.Add(this.panViewSerial);
            this.Controls.Add(panInfo);
            this.Controls.Add(panActivation);
            this.Controls.Add(panMsgBox);
            this.Controls.Add(this.subPanel);
            this.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, Convert.ToByte(0));
            MaximizeBox = false;
            MinimizeBox = false;
            this.Name = "FormActivation";
            SizeGripStyle = SizeGripStyle.Hide;
            StartPosition = FormStartPosition.CenterParent;
            this.Text = "Activation";
            TopMost = true;
            Load += new EventHandler(FormActivation_Load);
            Closing += new System.ComponentModel.CancelEventHandler(FormActivation_Closing);
            panInfo.ResumeLayout(false);
            panActivation.ResumeLayout(false);
            panActivation.PerformLayout();
            panMsgBox.ResumeLayout(false);
            this.panViewSerial.ResumeLayout(false);
            this.panViewSerial.PerformLayout();
            this.ResumeLayout(false);
        }
        public string AppName
        {
            get
            {
                return productName;
            }
            set
            {
                productName = value;
            }
        }
        public RP StartMode
        {
            get
            {
                return startMode;
            }
            set
            {
                startMode = value;
            }
        }
        public bool ShowForgotSerial
        {
            get
            {
                return showForgotSerial;
            }
            set
            {
                showForgotSerial = value;
            }
        }
        public string PurchaseUrl
        {
            get
            {
                return purchaseUrl;
            }
            set
            {
                purchaseUrl = value;
            }
        }
        public bool CheckExpiration
        {
            get
            {
                return checkExpiration;
            }
            set
            {
                checkExpiration = value;
            }
        }
        private void btnLogin_Click(object sender, EventArgs e)
        {
            ShowPanel(panActivation);
        }
        /// <summary>
        /// Refreshes the side bar first so its meters match the current license, hides and undocks
        /// every panel, refills only the chosen one, then docks it to fill the remaining client
        /// area.
        /// </summary>
        private void ShowPanel(Panel panel)
        {
            this.FillSubPanel();
            foreach (Panel p in panels)
            {
                p.Visible = false;
                p.Dock = DockStyle.None;
            }
            if (panel == panInfo)
            {
                this.FillInfo();
            }
            else
                if (panel == panActivation)
                {
                    FillActivation();
                }
                else
                    if (panel == panMsgBox)
                    {
                        this.FillMsgBox();
                    }
                    else
                        if (panel == panViewSerial)
                        {
                            this.FillViewSerial();
                        }
            panel.Visible = true;
            panel.Dock = DockStyle.Fill;
            this.PerformLayout();
        }
        private void FillViewSerial()
        {
            // Shows whatever string QD() returns in the read-only box that the Copy button copies
            // from.
            txtSerial.Text = this.license.QD();
        }
        private void FillInfo()
        {
            topLabel.Text = "Welcome to " + productName + ".";
            lblLogin.Text = "Create a " + productName + " user account to use on other computers, to make future reinstalls easier, and to see all registration options.";
            lblActivateProduct.Text = "If you have " + productName + " Pro, then click this button to activate your program.";
            this.lblSerialNumber.Text = "If you have " + productName + " Pro, then here you can see your current serial number information for this program.";
            // Treats the copy as unregistered when RB() is false, KE() is true, or the current
            // time is past TD; in that case the Ok button is disabled and the registered message
            // is not shown.
            if (!this.license.RB() || (this.license.KE() || DateTime.Now > this.license.TD))
            {
                // Status bits T, V and C (and D when expiry checking is on) are masked out; if any
                // other bit of ZK remains, the raw ZK value is shown instead of the generic
                // unregistered text.
                ZD ignored = ZD.T | ZD.V | ZD.C;
                if (checkExpiration)
                {
                    ignored |= ZD.D;
                }
                if ((this.license.ZK & ~ignored) != 0)
                {
                    lblRegistered.Text = String.Format("{0}", this.license.ZK);
                }
                else
                {
                    lblRegistered.Text = "This copy is not registered yet.\nCreate a user account to make it easier to reinstall this software, and to use it on other computers.\nOr activate (register) an existing license.";
                }
                lblRegistered.ForeColor = Color.Red;
                this.btnOk.Enabled = false;
                return;
            }
            lblRegistered.Text = "This copy of " + productName + " v.4 is registered.";
        }
        private void FillActivation()
        {
            this.lblSerialNumber2.Text = "Please edit or paste the full " + productName + " serial number into this box. Then click the Ok button:";
            this.lblErrorMsg.Visible = false;
            // The forgot-serial button appears only when the caller turned on ShowForgotSerial.
            btnForgotSN.Visible = showForgotSerial;
        }
        private void FillMsgBox()
        {
            lblMsgTitle.Text = "Sorry, could not activate " + productName + ".";
            // The error line appears only when CD holds text; otherwise the label is hidden and
            // only the title shows.
            if (!IsNullOrEmpty(this.license.CD))
            {
                lblMsgBox.Text = "Error message: " + this.license.CD;
                lblMsgBox.Visible = true;
            }
            else
            {
                lblMsgBox.Visible = false;
            }
        }
        private void FillSubPanel()
        {
            // Hides the side bar when CB is null or empty, or when YE() is false and there is no
            // expiry meter to show (expiry checking off or XD false).
            if (this.license.CB == null || (this.license.CB == String.Empty || (!this.license.YE() && (!checkExpiration || !this.license.XD))))
            {
                this.subPanel.Visible = false;
                return;
            }
            this.subPanel.Visible = true;
            // Clears previous meters because ShowPanel calls this on every panel switch; without
            // it, bars would pile up.
            this.subPanel.Controls.Clear();
            Int32 daysLeft;
            string expiresText;
            Int32 totalDays;
            ZP expiresBar;
            Int32 activationsLeft;
            string activationsText;
            ZP activationsBar;
            Int32 machinesLeft;
            string machinesText;
            ZP machinesBar;
            Int32 usersLeft;
            string usersText;
            ZP usersBar;
            if (checkExpiration)
            {
                if (this.license.XD)
                {
                    // Counts whole calendar days: a TD seven days after today gives 7, and a TD
                    // already passed gives a negative count that is clamped to 0.
                    daysLeft = (this.license.TD.Date - DateTime.Now.Date).Days;
                    if (daysLeft < 0)
                    {
                        daysLeft = 0;
                    }
                    expiresText = String.Format("Pro Version Expires {0}, {1} days away", this.license.TD.ToString("MMM d, yyy"), daysLeft);
                    // The bar's full length is the span from PD to TD in days, also clamped at 0
                    // when TD precedes PD.
                    totalDays = (this.license.TD.Date - this.license.PD.Date).Days;
                    if (totalDays < 0)
                    {
                        totalDays = 0;
                    }
                    expiresBar = new ZP(expiresText, daysLeft, totalDays);
                    this.subPanel.Controls.Add(expiresBar);
                    // Each bar docks to Top after the ones before it, so later meters (users)
                    // appear above earlier ones (expiry).
                    expiresBar.Dock = DockStyle.Top;
                }
            }
            if (this.license.VS)
            {
                // Remaining activations add one to the raw difference, e.g. TS=5 and GS=2 give 3
                // then 4; an overused count such as GS=7 gives -2, clamped to 0.
                activationsLeft = this.license.TS - this.license.GS;
                if (activationsLeft < 0)
                {
                    activationsLeft = 0;
                }
                else
                {
                    activationsLeft++;
                }
                activationsText = String.Format("Activations Left: {0} out of {1}", activationsLeft, this.license.TS);
                activationsBar = new ZP(activationsText, activationsLeft, (Int32)this.license.TS);
                this.subPanel.Controls.Add(activationsBar);
                activationsBar.Dock = DockStyle.Top;
            }
            if (this.license.MS)
            {
                // Unlike the activations meter, the extra one is added only while below XS: XS=3
                // and CS=1 give 2 then 3, while CS=0 gives 3 and stays 3.
                machinesLeft = this.license.XS - this.license.CS;
                if (machinesLeft < 0)
                {
                    machinesLeft = 0;
                }
                else
                    if (machinesLeft < this.license.XS)
                    {
                        machinesLeft++;
                    }
                machinesText = String.Format("Machines Left: {0} out of {1}", machinesLeft, this.license.XS);
                machinesBar = new ZP(machinesText, machinesLeft, (Int32)this.license.XS);
                this.subPanel.Controls.Add(machinesBar);
                machinesBar.Dock = DockStyle.Top;
            }
            if (this.license.LS)
            {
                // Same capped rule as machines: RS=4 and ZS=2 give 2 then 3; ZS=0 stays at 4.
                usersLeft = this.license.RS - this.license.ZS;
                if (usersLeft < 0)
                {
                    usersLeft = 0;
                }
                else
                    if (usersLeft < this.license.RS)
                    {
                        usersLeft++;
                    }
                usersText = String.Format("Users Left: {0} out of {1}", usersLeft, this.license.RS);
                usersBar = new ZP(usersText, usersLeft, (Int32)this.license.RS);
                this.subPanel.Controls.Add(usersBar);
                usersBar.Dock = DockStyle.Top;
            }
        }
        private void FormActivation_Load(object sender, EventArgs e)
        {
            // Sizes the client area to the side bar plus the info panel, 196 + 446 by 390 at
            // design size, and fixes the resulting outer size as the minimum.
            ClientSize =
                new Size(this.subPanel.Width + panInfo.Width, panInfo.Height);
            MinimumSize = Size;
            // The panels array must exist before ShowPanel runs, which is why it is built here and
            // not in the constructor.
            this.panels = new Panel[] { panActivation, panInfo, panMsgBox, panViewSerial };
            this.Text = productName;
            if (startMode == RP.U)
            {
                ShowPanel(panInfo);
            }
            else
            {
                ShowPanel(panActivation);
            }
        }
        private void btnLoad_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog =
                new OpenFileDialog();
            dialog.Filter = "License Key files (*.key)|*.key|All Files (*.*)|*.*";
            if (DialogResult.OK == dialog.ShowDialog(this))
            {
                // Loads the whole chosen file into the key box so the user can review or edit it
                // before pressing Ok.
                using (System.IO.StreamReader reader = System.IO.File.OpenText(dialog.FileName))
                {
                    this.txtKeyText.Text = reader.ReadToEnd();
                }
            }
        }
        private void btnPaste_Click(object sender, EventArgs e)
        {
            IDataObject data = Clipboard.GetDataObject();
            // Asks for text with conversion allowed; clipboard content that is not a string
            // becomes null through the cast.
            this.txtKeyText.Text = data.GetData(DataFormats.Text, true) as string;
        }
        private void btnOk2_Click(object sender, EventArgs e)
        {
            try
            {
                if (IsNullOrEmpty(this.txtKeyText.Text))
                {
                    this.lblErrorMsg.Text = "Please enter your serial number.";
                    this.lblErrorMsg.Visible = true;
                }
                else
                {
                    if (!IsNullOrEmpty(this.txtKeyText.Text))
                    {
                        this.lblErrorMsg.Text = "Please wait...";
                        // Pumps pending messages so the wait text can repaint before the
                        // activation call blocks the UI thread.
                        Application.DoEvents();
                        // Tries the key on a new instance of the same runtime type (which needs a
                        // public parameterless constructor) carrying the seven settings copied
                        // below, so a failed attempt leaves the held license untouched.
                        OD candidate = Activator.CreateInstance(this.license.GetType()) as OD;
                        candidate.HP = this.license.HP;
                        candidate.UE = this.license.UE;
                        candidate.MB = this.license.MB;
                        candidate.FP = this.license.FP;
                        candidate.ZT = this.license.ZT;
                        candidate.QP = this.license.QP;
                        candidate.NP = this.license.NP;
                        // ND.W is treated as an outright rejection; the error text for ZD.Y is
                        // appended when available, otherwise the fixed code in parentheses.
                        ND result = candidate.UP(this.txtKeyText.Text, String.Empty);
                        if (result == ND.W)
                        {
                            String message =
                                "Could not activate this copy with that serial number.";
                            Exception error = candidate.XJ(ZD.Y);
                            if (error != null && !IsNullOrEmpty(error.Message))
                            {
                                message += error.Message;
                            }
                            else
                            {
                                message += "(7x25)";
                            }
                            this.lblErrorMsg.Text = message;
                            this.lblErrorMsg.Visible = true;
                            return;
                        }
                        if (result == ND.Y)
                        {
                            // On ND.Y the entered text is stored as the candidate's CB, which
                            // ShowActivationDialog later compares with the original's CB to detect
                            // a change.
                            candidate.CB = this.txtKeyText.Text;
                        }
                        if (candidate.ZK == 0)
                        {
                            // When ZK is zero, GK() runs on the old license before the candidate
                            // replaces it.
                            this.license.GK();
                            this.license = candidate;
                        }
                        if (candidate.ZK != 0)
                        {
                            String status =
                                "status: " + candidate.ZK.ToString();
                            Exception statusError = candidate.XJ(candidate.ZK);
                            if (statusError != null)
                            {
                                status += "; error: " + statusError.Message;
                            }
                            this.lblErrorMsg.Text =
                                "Activate: failed: " + status;
                            this.lblErrorMsg.Visible = true;
                        }
                        else
                        {
                            // Success moves to the message panel, whose Ok button closes the
                            // dialog with an OK result.
                            ShowPanel(panMsgBox);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception from the attempt is shown in the error label with its type name,
                // so the dialog stays open for another try.
                this.lblErrorMsg.Text = ex.GetType().ToString() + " : " + ex.Message;
                this.lblErrorMsg.Visible = true;
            }
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            ShowPanel(panInfo);
        }
        private void btnOk3_Click(object sender, EventArgs e)
        {
            Close();
        }
        private void btnView_Click(object sender, EventArgs e)
        {
            viewSerialRequested = true;
            Close();
        }
        private void btnActivate_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the purchase page through the shell; any failure to launch it is ignored
                // and the window stays open.
                OpenUrl(purchaseUrl);
            }
            catch
            {
            }
        }
        private void FormActivation_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Forces an OK result for every close except the View Serial one, so closing through
            // the title bar is not reported as Cancel.
            if (!viewSerialRequested)
            {
                DialogResult = DialogResult.OK;
            }
        }
        private void btnForgotSN_Click(object sender, EventArgs e)
        {
            ShowPanel(panViewSerial);
        }
        private void btnCopy_Click(object sender, EventArgs e)
        {
            DataObject data = new DataObject(DataFormats.Text, txtSerial.Text);
            Clipboard.SetDataObject(data);
        }
        private void btnOk4_Click(object sender, EventArgs e)
        {
            ShowPanel(panActivation);
        }
        internal static bool IsNullOrEmpty(Array value)
        {
            if (value != null)
            {
                return value.Length == 0;
            }
            return true;
        }
        internal static bool IsNullOrEmpty(string value)
        {
            if (value != null)
            {
                return value.Length == 0;
            }
            return true;
        }
        /// <summary>
        /// Shell execution with the open verb lets the system choose the handler for the URL and
        /// asks for a maximized window.
        /// </summary>
        internal static void OpenUrl(string url)
        {
            ProcessStartInfo info = new ProcessStartInfo(url);
            info.UseShellExecute = true;
            info.Verb = "open";
            info.WindowStyle = ProcessWindowStyle.Maximized;
            Process.Start(info);
        }
        /// <summary>
        /// Returns true without showing anything when starting on the info panel with YE() false
        /// and no expiry to check. Otherwise it shows the dialog and succeeds only if the result is
        /// not Cancel, RB() is true, KE() is false, and the license is not past TD under expiry
        /// checking.
        /// </summary>
        internal bool ShowActivationDialog()
        {
            // Keeps the caller's original object because btnOk2_Click may have replaced license
            // during the dialog.
            OD previous = this.license;
            if (StartMode == RP.U)
            {
                if (!previous.YE())
                {
                    if (!(checkExpiration && previous.XD))
                    {
                        return true;
                    }
                }
            }
            ShowDialog();
            if (DialogResult != DialogResult.Cancel && this.license.RB())
            {
                if (!this.license.KE())
                {
                    if (!(checkExpiration && (this.license.XD && (DateTime.Now > this.license.TD))))
                    {
                        // A changed CB means a new key was accepted; VP copies from the new
                        // license into the original, then UB() runs on the original.
                        if (previous.CB != this.license.CB)
                        {
                            previous.VP(this.license);
                            previous.UB();
                        }
                        return true;
                    }
                }
            }
            // On any failure, WE() runs on the original only when its KE() is false.
            if (!previous.KE())
            {
                previous.WE();
            }
            return false;
        }
    }
}
