using System.Windows.Forms;

namespace EmailParser.Logic.AutomatedProcesses
{
    public partial class AutomatedProcessMigrateCondorLogsUI
    {
    }
}
