/*
 * Maps an AutomatedProcessEmailSaver to and from a wizard page that holds a folder text box and a
 * format drop-down. SetAutomatedProcessEmailSaver fills the controls from a process, and
 * GetAutomatedProcessEmailSaver builds a new process from them. Every edit of the folder text
 * reports through parent_wizard, so parent_wizard must be assigned before any text changes,
 * including the change that Set makes.
 */
using System;
using System.Windows.Forms;
using EmailParser.Logic.AutomatedProcesses;

namespace EmailParser.UI
{
    public partial class InterfaceWizardAutomatedEmailSaver : UserControl
    {
        /// <summary>
        /// Owning wizard. The folder text box's change handler calls it without a null check.
        /// </summary>
        public InterfaceWizard parent_wizard;

        public InterfaceWizardAutomatedEmailSaver()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sets the given parameter set to each UI element.
        /// </summary>
        /// <param name="process"></param>
        public void SetAutomatedProcessEmailSaver(AutomatedProcessEmailSaver process)
        {
            if (process == null)
                return;
            // The designer lists ".eml" at index 0 and ".msg" at index 1, so any format other than
            // EML selects index 1.
            if (process.save_as_format == AutomatedProcessEmailSaver.EmailFormat.EML)
                comboBoxEmailFormatColumn.SelectedIndex = 0;
            else
                comboBoxEmailFormatColumn.SelectedIndex = 1;
            // Setting Text raises textBoxFolderToSaveEmails_TextChanged, which uses parent_wizard.
            textBoxFolderToSaveEmails.Text = process.save_emails_to;
        }

        /// <summary>
        /// Retrieves the user-specified parameter set.
        /// </summary>
        /// <returns></returns>
        public AutomatedProcessEmailSaver GetAutomatedProcessEmailSaver()
        {
            AutomatedProcessEmailSaver args = new AutomatedProcessEmailSaver();
            args.save_emails_to = textBoxFolderToSaveEmails.Text.Trim();
            // Index 0 maps to EML. Any other index, including -1 when nothing is selected, maps to
            // MSG.
            if (comboBoxEmailFormatColumn.SelectedIndex == 0)
                args.save_as_format = AutomatedProcessEmailSaver.EmailFormat.EML;
            else
                args.save_as_format = AutomatedProcessEmailSaver.EmailFormat.MSG;
            return args;
        }

        private void buttonBrowseFolderToSaveEmails_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog dlg = new FolderBrowserDialog())
            {
                // The path changes only when the user confirms a folder; cancelling keeps the old
                // text.
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    this.textBoxFolderToSaveEmails.Text = dlg.SelectedPath;
                }
            }
        }

        private void linkLabelTip_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start("http://www.snowtide.com/docs/pdftext/File_Processing#The_Directory_Visit");
        }

        private void textBoxFolderToSaveEmails_TextChanged(object sender, EventArgs e)
        {
            // Every edit passes the text box and the missing-folder message to the wizard's error
            // provider.
            this.parent_wizard.RunErrorProvider(sender as Control, Resources.INSERTED_FOLDER_DOESNT_EXIST);
        }

        private void labelEmailFormat_Click(object sender, EventArgs e)
        {

        }
    }
}
