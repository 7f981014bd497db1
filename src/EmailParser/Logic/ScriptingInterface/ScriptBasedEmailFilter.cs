/*
 * Base class for scripted email filters, which implement FilterEmail and may call Print.
 */
using System.Net.Mail;
using EmailParser.Logic;

namespace EmailParser.Logic.ScriptingInterface
{
	public abstract class ScriptBasedEmailFilter
    {
        public abstract bool FilterEmail(MailMessage msg);


        public void Print(string message)
        {
            Helper.WriteProgress(message);
        }
	}
}
