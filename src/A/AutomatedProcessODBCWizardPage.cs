using System;
using System.Windows.Forms;
using EmailParser.Logic.AutomatedProcesses;

namespace A
{
    public partial class AutomatedProcessODBCWizardPage : UserControl
    {
        /// <summary>
        /// Every edit rechecks the wildcard warning, so it appears or clears as the user types.
        /// </summary>
        private void _txtSQLStatement_TextChanged(object sender, EventArgs e)
        {
            ShowWarningIfUsingWildcards();
        }

        /// <summary>
        /// Shows the wildcard warning when a '*' appears between the where clause and the end marker
        /// of the SQL statement, so the user knows it has to be fixed.
        /// </summary>
        private void ShowWarningIfUsingWildcards()
        {
            string lower_sql = _txtSQLStatement.Text;

            int where_pos = lower_sql.IndexOf(EmailParser.Logic.AutomatedProcesses.ProcessNodeData.SQL_EXECUTE_ONCE_PER_MESSAGE_WHERE_CLAUSE, StringComparison.OrdinalIgnoreCase);
            int end_pos = lower_sql.IndexOf(EmailParser.Logic.AutomatedProcesses.ProcessNodeData.SQL_EXECUTE_ONCE_PER_MESSAGE_END_MARKER, StringComparison.OrdinalIgnoreCase);

            // With either marker missing the warning keeps its last visibility; it is not hidden
            // here.
            if (end_pos < 0 || where_pos < 0)
                return;

            // The search starts six characters past the start of the where marker. If the end
            // marker falls inside that span, no check is made and the warning stays as it was.
            if (end_pos > where_pos + 6)
            {
                // Only a '*' between the two markers counts. A '*' elsewhere, such as in a select
                // list, is ignored.
                if (lower_sql.IndexOf('*', where_pos + 6, end_pos - (where_pos + 6)) >= 0)
                {
                    this._link_help_wildcards.Visible = true;
                    this._lblWarningAboutWildcards.Visible = true;
                }
                else
                {
                    _link_help_wildcards.Visible = false;
                    _lblWarningAboutWildcards.Visible = false;
                }
            }
        }

    }

}
