using MailBee.ImapMail;
using System;
using System.Windows.Forms;

namespace EmailParser
{
    partial class LicenseForm
    {
        private global::System.ComponentModel.IContainer components;
        private global::System.Windows.Forms.Button continueButton;
        private global::System.Windows.Forms.Label titleLabel;
        private global::System.Windows.Forms.GroupBox purchaseGroupBox;
        private global::System.Windows.Forms.Button buyButton;
        private global::System.Windows.Forms.GroupBox registerGroupBox;
        private global::System.Windows.Forms.TextBox licenseKeyTextBox;
        private global::System.Windows.Forms.Button registerButton;
        private global::System.Windows.Forms.TableLayoutPanel layoutPanel;

        /// <summary>
        /// Components are disposed only on an explicit dispose, never from the finalizer path.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
               GX.W(components);
            }
            QC.W(this, disposing);
        }

        /// <summary>
        /// Layout is a two-column, four-row table: title, purchase box and register box span both
        /// columns in rows 0 to 2, and register and continue buttons share row 3.
        /// </summary>
        private void InitializeComponent()
        {
            this.continueButton = RN.W();
            this.titleLabel = TZ.W();
            purchaseGroupBox = WJW.W();
            buyButton = RN.W();
            registerGroupBox = WJW.W();
            licenseKeyTextBox = BZ.W();
            registerButton = RN.W();
            layoutPanel = KZ.W();
            WZ.B(purchaseGroupBox);
            WZ.B(registerGroupBox);
            WZ.B(layoutPanel);
            WZ.Y(this);

            XH.W(this.continueButton, true);
            QH.W(this.continueButton, DockStyle.Fill);
            OH.W(this.continueButton, new global::System.Drawing.Point(375, 608));
            IM.Y(this.continueButton, new global::System.Windows.Forms.Padding(10));
            DH.B(this.continueButton, ResourceStrings.Get(8637));
            MH.Y(this.continueButton, new global::System.Drawing.Size(345, 61));
            HH.W(this.continueButton, 0);
            LF.W(this.continueButton, ResourceStrings.Get(8660));
            HN.W(this.continueButton, true);
            CN.W(this.continueButton, new global::System.EventHandler(this.continueButton_Click));

            YBW.W(layoutPanel, this.titleLabel, 2);
            QH.W(this.titleLabel, DockStyle.Fill);
            OH.W(this.titleLabel, new global::System.Drawing.Point(10, 10));
            IM.Y(this.titleLabel, new global::System.Windows.Forms.Padding(10));
            DH.B(this.titleLabel, ResourceStrings.Get(8671));
            MH.Y(this.titleLabel, new global::System.Drawing.Size(710, 98));
            HH.W(this.titleLabel, 2);
            LF.W(this.titleLabel, ResourceStrings.Get(8700));
            UR.W(this.titleLabel, global::System.Drawing.ContentAlignment.MiddleCenter);

            YBW.W(layoutPanel, purchaseGroupBox, 2);
            TH.W(GH.B(purchaseGroupBox), buyButton);
            QH.W(purchaseGroupBox, DockStyle.Fill);
            OH.W(purchaseGroupBox, new global::System.Drawing.Point(6, 124));
            IM.Y(purchaseGroupBox, new global::System.Windows.Forms.Padding(6));
            DH.B(purchaseGroupBox, ResourceStrings.Get(5726));
            CM.W(purchaseGroupBox, new global::System.Windows.Forms.Padding(20));
            MH.Y(purchaseGroupBox, new global::System.Drawing.Size(718, 183));
            HH.W(purchaseGroupBox, 3);
            XDW.W(purchaseGroupBox, false);
            LF.W(purchaseGroupBox, ResourceStrings.Get(8940));
            QH.W(buyButton, global::System.Windows.Forms.DockStyle.Fill);
            OH.W(buyButton, new global::System.Drawing.Point(20, 44));
            IM.Y(buyButton, new global::System.Windows.Forms.Padding(6));
            DH.B(buyButton, ResourceStrings.Get(8991));
            MH.Y(buyButton, new global::System.Drawing.Size(678, 119));
            HH.W(buyButton, 0);
            LF.W(buyButton, ResourceStrings.Get(9052));
            HN.W(buyButton, true);
            CN.W(buyButton, new global::System.EventHandler(this.buyButton_Click));

            YBW.W(layoutPanel, registerGroupBox, 2);
            TH.W(GH.B(registerGroupBox), licenseKeyTextBox);
            QH.W(registerGroupBox, System.Windows.Forms.DockStyle.Fill);
            OH.W(registerGroupBox, new System.Drawing.Point(6, 319));
            IM.Y(registerGroupBox, new global::System.Windows.Forms.Padding(6));
            DH.B(registerGroupBox, ResourceStrings.Get(9202));
            CM.W(registerGroupBox, new System.Windows.Forms.Padding(10));
            MH.Y(registerGroupBox, new System.Drawing.Size(718, 273));
            HH.W(registerGroupBox, 4);
            XDW.W(registerGroupBox, false);
            LF.W(registerGroupBox, ResourceStrings.Get(9221));
            QH.W(licenseKeyTextBox, System.Windows.Forms.DockStyle.Fill);
            OH.W(licenseKeyTextBox, new System.Drawing.Point(10, 34));
            IM.Y(licenseKeyTextBox, new System.Windows.Forms.Padding(0));
            DM.W(licenseKeyTextBox, true);
            DH.B(licenseKeyTextBox, ResourceStrings.Get(9326));
            BM.W(licenseKeyTextBox, System.Windows.Forms.ScrollBars.Vertical);
            MH.Y(licenseKeyTextBox, new System.Drawing.Size(698, 229));
            HH.W(licenseKeyTextBox, 0);

            MQ.W(registerButton, global::System.Windows.Forms.AutoSizeMode.GrowAndShrink);
            QH.W(registerButton, DockStyle.Fill);
            OH.W(registerButton, new global::System.Drawing.Point(10, 608));
            IM.Y(registerButton, new global::System.Windows.Forms.Padding(10));
            DH.B(registerButton, ResourceStrings.Get(9361));
            MH.Y(registerButton, new global::System.Drawing.Size(345, 61));
            HH.W(registerButton, 6);
            LF.W(registerButton, ResourceStrings.Get(9390));
            HN.W(registerButton, true);
            CN.W(registerButton, new global::System.EventHandler(this.registerButton_Click));

            XH.W(layoutPanel, true);
            KM.W(layoutPanel, 2);
            UM.W(YM.W(layoutPanel), WM.W(SizeType.Percent, 50f));
            UM.W(YM.W(layoutPanel), WM.W(SizeType.Percent, 50f));
            AH.W(IH.W(layoutPanel), this.titleLabel, 0, 0);
            AH.W(IH.W(layoutPanel), this.continueButton, 1, 3);
            AH.W(IH.W(layoutPanel), registerButton, 0, 3);
            AH.W(IH.W(layoutPanel), purchaseGroupBox, 0, 1);
            AH.W(IH.W(layoutPanel), registerGroupBox, 0, 2);
            QH.W(layoutPanel, DockStyle.Fill);
            OH.W(layoutPanel, new global::System.Drawing.Point(0, 0));
            DH.B(layoutPanel, ResourceStrings.Get(579));
            LH.W(layoutPanel, 4);
            RH.W(ZV.W(layoutPanel), NH.W());
            RH.W(ZV.W(layoutPanel), NH.W());
            RH.W(ZV.W(layoutPanel), NH.W());
            RH.W(ZV.W(layoutPanel), NH.W());
            MH.Y(layoutPanel, new global::System.Drawing.Size(730, 675));
            HH.W(layoutPanel, 7);

            XN.W(this, new global::System.Drawing.SizeF(12f, 25f));
            CH.W(this, AutoScaleMode.Font);
            XH.W(this, true);
            OF.W(this, JM.W());
            FH.W(this, new global::System.Drawing.Size(730, 675));
            VN.W(this, false);
            TH.W(GH.Y(this), layoutPanel);
            FN.W(this, FormBorderStyle.FixedSingle);
            IKW.W(this, new global::System.Windows.Forms.Padding(6));
            FJW.W(this, false);
            AKW.W(this, false);
            DH.Y(this, ResourceStrings.Get(9433));
            GJW.W(this, false);
            QKW.W(this, false);
            TJW.W(this, global::System.Windows.Forms.SizeGripStyle.Hide);
            SH.Y(this, global::System.Windows.Forms.FormStartPosition.CenterParent);
            LF.W(this, ResourceStrings.Get(9462));
            LKW.W(this, new global::System.EventHandler(this.LicenseForm_Load));
            AC.B(purchaseGroupBox, false);
            AC.B(registerGroupBox, false);
            UH.Y(registerGroupBox);
            AC.B(layoutPanel, false);
            UH.Y(layoutPanel);
            AC.Y(this, false);
            UH.B(this);
        }

    }
}
