using System;
using System.Collections.Generic;
using System.Diagnostics;

#if WINDOWS
using System.Windows.Forms;
using EpLogic;
#endif

namespace EmailParser.Logic.AutomatedProcesses
{
    [Serializable]
    public class AutomatedProcessRunShellCommand : AutomatedProcessBase
    {
        #region Instance fields
        
        public string shell_command;

        #endregion

        #region Public methods

        #region Run

        public override bool Run(XmlFileData output_email)
        {
            string command = Replace(shell_command, output_email.Fields);

            Process p = new Process();
            p.StartInfo.FileName = "cmd.exe";
            p.StartInfo.Arguments = "/C " + command;
            if (Environment.OSVersion.Platform == PlatformID.Unix)
            {
                // No cmd.exe here: the system shell runs the command.
                p.StartInfo.FileName = "/bin/sh";
                p.StartInfo.Arguments = "-c \"" + command.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"";
            }
            p.StartInfo.UseShellExecute = false;
            p.StartInfo.RedirectStandardOutput = true;
            p.StartInfo.RedirectStandardError = true;
            p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
			p.StartInfo.RedirectStandardInput = true;

			// If you see a message like: "A call to Begin...was not followed by a call to End...", please see these links to fix this:
			// For more info, see: http://stackoverflow.com/questions/7848636/reading-the-output-from-process-standardoutput-can-block
			// For more info, see: http://stackoverflow.com/questions/2050675/process-cant-finish-standarderror-read/2050876#2050876
			p.OutputDataReceived += delegate(object sender, DataReceivedEventArgs e) { if (e.Data != null) Tools.Log(e.Data, Tools.MessageType.general, null, null); };
			p.ErrorDataReceived += delegate(object sender, DataReceivedEventArgs e) { if (e.Data != null) Tools.Log(e.Data, Tools.MessageType.general, null, null); };

			Tools.Log("Running " + command, Tools.MessageType.general, null, null);

			bool bStarted = p.Start();

			p.BeginOutputReadLine();
			p.BeginErrorReadLine();

			if (!p.WaitForExit(5 * 60 * 1000)) // 5 minutes
			{
				p.Kill();
				throw new Exception("Executing thread is not returning after 5 minutes, killed!");
			}

            return true;
        }
        #endregion

        #region GetListOfFieldsCreated
        public override List<string> GetListOfFieldsCreated()
        {
            return new List<string>();
        }

        #endregion

        #endregion
    }
}
