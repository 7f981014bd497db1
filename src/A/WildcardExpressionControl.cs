/*
 * Edits a FieldWildcardExp: LoadExpression puts its expression text and multiple-values flag into
 * the text box and check box, and GetExpression builds a new object from them. SetFromSettings and
 * GetFromSettings forward to that pair, and both help links pass the same page address to
 * Process.Start.
 */
using System;
using System.Windows.Forms;
using EmailParser.Logic.EmailParsers;

namespace A
{
    public partial class WildcardExpressionControl : UserControl
    {
        public WildcardExpressionControl()
        {
            this.InitializeComponent();
        }
        public void LoadExpression(FieldWildcardExp expression)
        {
            this.textBoxExpression.Text = expression.expression;
            this.checkBoxMultipleValues.Checked = expression.has_multiple_values;
        }
        public FieldWildcardExp GetExpression()
        {
            // A new object is built on every call, so later edits in the control do not change an
            // object already returned.
            var obj = new FieldWildcardExp();
            obj.expression = this.textBoxExpression.Text;
            obj.has_multiple_values = this.checkBoxMultipleValues.Checked;
            return obj;
        }
        // The field editor calls this control RegExpControl and uses these names.
        public void SetFromSettings(FieldWildcardExp settings) => LoadExpression(settings);
        public FieldWildcardExp GetFromSettings() => GetExpression();
        /// <summary>
        /// Runs a layout pass, then returns the control's Visible value.
        /// </summary>
        public bool ForceShowInputTextResults() { PerformLayout(); return Visible; }
        /// <summary>
        /// Wired to the help label's Click event but empty, so clicking the label does nothing.
        /// </summary>
        private void labelHelp_Click(object sender, EventArgs e)
        {
        }
        private void linkLabelCreateEmail_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process p2 = System.Diagnostics.Process.Start("https://help.example/email-format.html");
        }
        private void linkLabelEditEmail_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start("https://help.example/email-format.html");
        }
    }
}
