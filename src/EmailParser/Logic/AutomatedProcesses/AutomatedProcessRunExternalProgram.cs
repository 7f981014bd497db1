using System;
using System.Collections.Generic;

#if WINDOWS
using System.Windows.Forms;
using EpLogic;
#endif

namespace EmailParser.Logic.AutomatedProcesses
{
    [Serializable]
    public class AutomatedProcessRunExternalProgram : AutomatedProcessBase
    {
        #region Instance fields

        public string program_path;
        public string parameters;

        #endregion

        #region Public methods

        #region Run
        
        public override bool Run(XmlFileData output_email)
        {
			string path = this.Replace(this.program_path, output_email.Fields);
			string args = this.Replace(this.parameters, output_email.Fields);

			System.Diagnostics.ProcessStartInfo processInfo = new System.Diagnostics.ProcessStartInfo(path, args);
			processInfo.UseShellExecute = false;
			processInfo.RedirectStandardOutput = true;
			processInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
			processInfo.RedirectStandardError = true;

			Tools.Log("Running " + path + " with parameters: " + args, Tools.MessageType.general, null, null);
			System.Diagnostics.Process currentProcess = System.Diagnostics.Process.Start(processInfo);

			System.IO.StreamReader myStreamReader = currentProcess.StandardOutput;
			System.IO.StreamReader myStreamErrorReader = currentProcess.StandardError;
			do
			{
				// Console log to Email Parser console
				// ReadLine gives null at the end of a stream, and a null line cannot be logged.
				string output_line = myStreamReader.ReadLine();
				if (output_line != null) Tools.Log(output_line, Tools.MessageType.general, null, null);
				string error_line = myStreamErrorReader.ReadLine();
				if (error_line != null) Tools.Log(error_line, Tools.MessageType.general, null, null);

				// Just wait 200 ms...
				currentProcess.WaitForExit(200);
			} while (currentProcess.HasExited == false);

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
