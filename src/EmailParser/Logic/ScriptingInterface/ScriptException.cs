using System;

namespace EmailParser.Logic.ScriptingInterface
{
    /// <summary>
    /// Thrown to a user script when an action it calls by name does not exist.
    /// </summary>
    public class ScriptException : Exception
    {
        public ScriptException(string message) : base(message)
        {
        }
    }
}
