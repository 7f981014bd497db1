/*
 * Dialog built from a license status and a count of remaining days; it sets its captions on load
 * and reports through DialogResult when Continue is clicked. The constructor stores both values
 * before InitializeComponent, so the Load handler can read them. Buy passes a resource string to
 * Process.Start, and Register hands the typed key to LB.B.
 */
using MailBee.ImapMail;
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace EmailParser
{
    public partial class LicenseForm : Form
    {
        private LB.LicenseStatusEnum licenseStatus;
        private int remainingDays;
        
        public LicenseForm(LB.LicenseStatusEnum licenseStatus, int remainingDays)
        {
            this.licenseStatus = licenseStatus;
            this.remainingDays = remainingDays;
            this.InitializeComponent();
        }

        private void LicenseForm_Load(object sender, EventArgs e)
        {
            // Registered clears the title and relabels Continue; expired and evaluation build the
            // Continue caption from resource text, with evaluation inserting remainingDays; any
            // other status keeps the designer captions.
            switch (this.licenseStatus)
            {
                case LB.LicenseStatusEnum.registered:
                    {
                        this.titleLabel.Text = "";
                        this.continueButton.Text = ResourceStrings.Get(8246);
                    }
                    break;
                case LB.LicenseStatusEnum.expired:
                    {
                        this.continueButton.Text = IZ.W(ResourceStrings.Get(8257) , PJW.W() , ResourceStrings.Get(8288));
                    }
                    break;
                case LB.LicenseStatusEnum.evaluation:
                    {
                        this.continueButton.Text = OI.W(ResourceStrings.Get(8333),  this.remainingDays, ResourceStrings.Get(8348));
                    }
                    break;
            }
        }

        private void continueButton_Click(object sender, EventArgs e)
        {
            // Expired status yields DialogResult.No and every other status yields OK, before OX.W
            // is called on the form.
            if (this.licenseStatus == LB.LicenseStatusEnum.expired)
            {
                EJW.W(this, DialogResult.No);
            }
            else
            {
                EJW.W(this, DialogResult.OK);
            }
            OX.W(this);
        }

        private void buyButton_Click(object sender, EventArgs e)
        {
            Process process = Process.Start(ResourceStrings.Get(8371));
        }

        private void registerButton_Click(object sender, EventArgs e)
        {
            // A true result from LB.B shows a message and then calls OX.W on the form; false shows
            // a different message and calls nothing further.
            if (LB.B(this.licenseKeyTextBox.Text))
            {
                MessageBox.Show(IZ.W(ResourceStrings.Get(8432) , PJW.W() , ResourceStrings.Get(8491)));
                OX.W(this);
            }
            else
            {
                DialogResult result = MessageBox.Show(ResourceStrings.Get(8562));
            }
        }
    }

}
