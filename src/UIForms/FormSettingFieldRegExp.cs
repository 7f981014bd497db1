using System.Windows.Forms;

using EmailParser.Logic.EmailParsers;

namespace UIForms
{
    /// <summary>
    /// User Control with a display and input for a regular expression
    /// that can parse an email
    /// </summary>
    public partial class FormSettingFieldRegExp : UserControl
    {
        /// <summary>
        /// The public parameterless constructor lets the Windows Forms designer create this
        /// control.
        /// </summary>
        public FormSettingFieldRegExp()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows a FieldRegExp setting
        /// </summary>
        /// <param name="regular_expression"></param>
        public void Edit(FieldRegExp regular_expression)
        {
            // The argument must not be null; its expression and flag are copied into the controls,
            // and changes are only read back through GetSettings.
            textBoxRegularExpression.Text = regular_expression.expression;
            checkBoxMultipleOccurences.Checked = regular_expression.has_multiple_values;
        }

        /// <summary>
        /// Reads the user input for parsing an email using a regular expression
        /// </summary>
        /// <returns>the field regular expression</returns>
        public FieldRegExp GetSettings()
        {
            // A new FieldRegExp is built on every call, so the object passed to Edit is never
            // changed by this control.
            return new FieldRegExp() { 
                expression = textBoxRegularExpression.Text,
                has_multiple_values = checkBoxMultipleOccurences.Checked
            };
        }

        // The field editor calls this control DataExtractorControl and uses these names.
        public void SetFromSettings(FieldRegExp settings) => Edit(settings);
        public FieldRegExp GetFromSettings() => GetSettings();
        public bool ForceShowInputTextResults() { PerformLayout(); return Visible; }

        /// <summary>
        /// Link to the help page on getting a JetBrains password
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void linkLabelHelpJetBrains_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Go Online UI Help
            System.Diagnostics.Process.Start("https://www.CalneLia.example/Email-Address-Extractor/Help/How-To-Get-A-JetBrains-Password-For-Scripting.aspx");
        }

        /// <summary>
        /// Link to Regular Expression Tester website
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void linkLabelTesterWebsite_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Go Online UI Help
            System.Diagnostics.Process.Start("https://regex101.com");
        }
    }
}
