/*
 * Base class for script-defined automated processes. A subclass implements Run, and from it can
 * call another configured process by name through CallAction or write progress text with Print.
 * CallAction passes the field set to the called process through the shared temp file.
 */
using System.Net.Mail;
using System.Collections.Specialized;
using EmailParser.Logic.AutomatedProcesses;

namespace EmailParser.Logic.ScriptingInterface
{
	public abstract class ScriptBasedAutomatedProcess
    {
        /// <summary>
        /// Shared temp file that CallAction writes the field set into. It must be assigned before
        /// CallAction is called.
        /// </summary>
        public DisposableTempFile run_with_the_fields_from_this_email;


        public abstract bool Run(MailMessage msg, NameValueCollection fields);


        public bool CallAction(string action_name, MailMessage msg, NameValueCollection field_set)
        {
            // Takes the first configured process whose name matches exactly.
            AutomatedProcessBase process = VS.automated_processes.Find(delegate(AutomatedProcessBase a) { return a.name == action_name; });

            if (process == null)
            {
                throw new ScriptException("The action '" + action_name + "' was not found");
            }

            // The called process is run with null message and fields, so the field set reaches it
            // only through this file. It must be saved before Run.
            run_with_the_fields_from_this_email.SaveCollection(field_set);

            return process.Run(null, null, false);
        }

        
        public void Print(string message)
        {
            Helper.WriteProgress(message);
        }
    }
}
