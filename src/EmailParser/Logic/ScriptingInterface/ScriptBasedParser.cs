/*
 * Base class for scripted parsers that turn input text into a list of strings, with Print for
 * progress output.
 */
using System.Net.Mail;
using System.Collections.Generic;
using EmailParser.Logic;

namespace EmailParser.Logic.ScriptingInterface
{
	public abstract class ScriptBasedParser
	{
        public abstract List<string> ExtractTextFrom(string input_text);

        public void Print(string message)
        {
            Helper.WriteProgress(message);
        }
    }
}
