using System;
using System.Collections.Generic;
using System.Windows.Forms;

using EmailParser.Logic;

namespace UIForms
{
    /// <summary>
    /// Form that has a text input box for editing a script
    /// </summary>
    public partial class FormScriptMaker : Form
    {
        /// <summary>
        /// The script that the user wrote
        /// </summary>
        public string script;
        public string U => script;

        /// <summary>
        /// The list of zip file names that are scripting zip files
        /// </summary>
        public List<string> referenced_scripting_zip_files;

        /// <summary>
        /// Constructor,
        /// if script is empty, then a sample script is shown
        /// </summary>
        /// <param name="uneditted_script"></param>
        /// <param name="referenced_scripting_zip_files"></param>
        public FormScriptMaker(string uneditted_script, List<string> referenced_scripting_zip_files)
        {
            // The designer sets the editor text from resources, so the assignments below replace
            // it; they must come after this call or they would be overwritten.
            InitializeComponent();

            // set the text to be in the editor
            if (uneditted_script == "")
            {
                // because uneditted_script is blank, then set the editor to be a sample script
                textEditorControlMain.Text = global::EmailParser.Properties.Resources.SampleScriptFilter;
            }
            else
            {
                // Only an exactly empty string shows the sample script; a null or whitespace-only
                // script is put into the editor as it is.
                textEditorControlMain.Text = uneditted_script;
            }
            
            // set the zip file names referenced
            this.referenced_scripting_zip_files = referenced_scripting_zip_files;

            // use C# syntax highlighting in the editor
            textEditorControlMain.SetHighlighting("C#");
        }

        /// <summary>
        /// Save Button
        /// Closes the form and saves the script to memory in the string variable 'script'
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonOk_Click(object sender, EventArgs e)
        {
            // The script is stored before the form closes so the caller can read it after
            // ShowDialog returns; it is not set on Cancel, so callers should read it only after a
            // DialogResult of OK.
            script = textEditorControlMain.Text;

            // Setting DialogResult on a modal form already closes it; the Close call that follows
            // does the same for a form shown without ShowDialog.
            this.DialogResult = DialogResult.OK;

            this.Close();
        }

        /// <summary>
        /// Cancel Button
        /// Closes the form
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Cancel leaves script unset, so a caller that ignores the DialogResult would read an
            // unset value.
            this.DialogResult = DialogResult.Cancel;

            this.Close();
        }

        /// <summary>
        /// Clicking the "Open Automation Script Test Window" button
        /// Shows a modal form where a script can be written for paring an attachment
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonTestOutput_Click(object sender, EventArgs e)
        {
            // check if referenced assembly list is currently null, and if so reset it to be a default list
            if (referenced_scripting_zip_files == null)
            {
                // Only a null list is replaced with the default list; an empty list is passed to
                // the test window unchanged.
                referenced_scripting_zip_files = Program.GetDefaultReferencedZipFiles();
            }

            // display the form for writing the script
            FormScriptingTesting form = new FormScriptingTesting(referenced_scripting_zip_files);
            // The try/finally disposes the test window even if ShowDialog or reading its list
            // throws, because a form shown with ShowDialog is not disposed when it closes.
            try
            {
                // The result is not checked, so the list read below is kept whether the test
                // window was closed with OK, Cancel or the close box.
                DialogResult result = form.ShowDialog();

                // save the list of referenced assembly files
                referenced_scripting_zip_files = form.referenced_assemblies_to_load;
            }
            finally
            {
                // The form is assigned before the try block, so it cannot be null here.
                if (form != null)
                {   // free up resources
                    form.Dispose();
                }
            }
        }

        // ******************************************
        // Additional Options Flow Layout
        // ******************************************

        /// <summary>
        /// Clicking on the script help text
        /// opens up a page in a web browser with additional help on writing scripts
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void linkLabelHelpScripting_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Go Online UI Help
            System.Diagnostics.Process.Start("https://www.CalneLia.example/Email-Address-Extractor/Help/How-To-Write-A-Field-Scripting-Script.aspx");
        }

        /// <summary>
        /// Clicking on the password help text
        /// opens up a page in a web browser with additional help on getting a JetBrains password
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void linkLabelHelpGetJetBrainsPassword_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Go Online UI Help
            System.Diagnostics.Process.Start("https://www.CalneLia.example/Email-Address-Extractor/Help/How-To-Get-A-JetBrains-Password-For-Scripting.aspx");
        }

        // ******************************************
        // Right Click Context Menu functions 
        // ******************************************

        /// <summary>
        /// Right click popup menu
        /// Copy the selected text in the editor.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The context menu works on the active text area, so copy, cut, paste, delete and
            // select all act on whichever split view has focus.
            textEditorControlMain.ActiveTextAreaControl.TextArea.ClipboardHandler.Copy(sender, e);
        }

        /// <summary>
        /// Right click popup menu
        /// Cut the selected text in the editor.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            textEditorControlMain.ActiveTextAreaControl.TextArea.ClipboardHandler.Cut(sender, e);
        }

        /// <summary>
        /// Right click popup menu
        /// Pastes the clipboard into the editor
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pasteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            textEditorControlMain.ActiveTextAreaControl.TextArea.ClipboardHandler.Paste(sender, e);
        }

        /// <summary>
        /// Right click popup menu
        /// deletes the selected text in the editor
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            textEditorControlMain.ActiveTextAreaControl.TextArea.ClipboardHandler.Delete(sender, e);
        }

        /// <summary>
        /// Right click popup menu
        /// highlights all text that is in the editor
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void selectAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            textEditorControlMain.ActiveTextAreaControl.TextArea.ClipboardHandler.SelectAll(sender, e);
        }
    }
}
