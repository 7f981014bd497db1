using System;
using System.Collections.Generic;
using System.Windows.Forms;

using EmailParser.Logic;
using EmailParser.Logic.EmailParsers;

namespace UIForms
{
    /// <summary>
    /// User Control with a display and input for a C# script
    /// that can parse an email
    /// </summary>
    public partial class FormSettingFieldScript : UserControl
    {
        /// <summary>
        /// The referenced zip files
        /// </summary>
        public List<string> referenced_scripting_zip_files;

        public FormSettingFieldScript()
        {
            InitializeComponent();

            // set the text to be in the editor
            textEditorControlRegularExpression.Text = global::EmailParser.Properties.Resources.SampleScriptParser;

            // Starts with an empty, non-null list so GetSettings returns a list even if Edit is
            // never called.
            referenced_scripting_zip_files = new List<string>();

            // use C# syntax highlighting in the editor
            textEditorControlRegularExpression.SetHighlighting("C#");
        }

        /// <summary>
        /// Shows a FieldScript setting
        /// </summary>
        /// <param name="regular_expression"></param>
        public void Edit(FieldScript regular_expression)
        {
            // The argument must not be null; this replaces the sample script shown by the
            // constructor.
            textEditorControlRegularExpression.Text = regular_expression.script;
            // The list is held by reference, not copied, so the FieldScript passed in and this
            // control share it until the test window replaces it; a null list here is replaced
            // with the defaults only when the test window is opened.
            this.referenced_scripting_zip_files = regular_expression.referenced_assemblies;
        }

        /// <summary>
        /// Reads the user input for parsing an email using a script
        /// </summary>
        /// <returns>the field script</returns>
        public FieldScript GetSettings()
        {
            // The referenced list is handed out by reference, so later changes to the list object
            // are seen by the returned FieldScript too.
            return new FieldScript() { 
                script = textEditorControlRegularExpression.Text,
                referenced_assemblies = this.referenced_scripting_zip_files
            };
        }

        // The field editor calls this control ScriptControl and uses these names.
        public void SetFromSettings(FieldScript settings) => Edit(settings);
        public FieldScript GetFromSettings() => GetSettings();
        public bool ForceShowInputTextResults() { PerformLayout(); return Visible; }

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
                // Only a null list is replaced with the defaults; an empty list is passed on
                // unchanged.
                referenced_scripting_zip_files = Program.GetDefaultReferencedZipFiles();
            }

            // display the form for writing the script
            FormScriptingTesting form = new FormScriptingTesting(referenced_scripting_zip_files);
            // The result is ignored, so the list from the test window is kept however it was
            // closed; this window is not disposed here after ShowDialog returns.
            DialogResult result = form.ShowDialog();

            // save the list of referenced assembly files
            referenced_scripting_zip_files = form.referenced_assemblies_to_load;
        }

        /// <summary>
        /// Clicking on the password help text
        /// opens up a page in a web browser with additional help on getting a password 
        /// to access BOTH the 'Attach More' automation page and/or JetBrains plugin
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void linkLabelHelpGetJetBrainsPassword_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Go Online UI Help
            System.Diagnostics.Process.Start("https://www.CalneLia.example/Email-Address-Extractor/Help/How-To-Get-A-JetBrains-Password-For-Scripting.aspx");
        }

        /// <summary>
        /// Clicking on the script help text
        /// opens up a page in a web browser with additional help on how
        /// to write scripts which satisfy the script template
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void linkLabelHelpScripting_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Go Online UI Help
            System.Diagnostics.Process.Start("https://www.CalneLia.example/Email-Address-Extractor/Help/How-To-Write-A-Field-Scripting-Script.aspx");
        }

        /// <summary>
        /// Link to Regular Expression Tester website
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void linkLabelScriptTesterWebsite_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Go Online UI Help
            System.Diagnostics.Process.Start("https://regex101.com");
        }

        /// <summary>
        /// Paint method for the layout panel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tableLayoutPanelAll_Paint(object sender, PaintEventArgs e)
        {
        }
    }
}
