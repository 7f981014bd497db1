using System;
using System.IO;

namespace EmailParser.Logic.AutomatedProcesses
{
    public static class MailMessageConverter
    {
        /// <summary>
        /// The record's message (message_xml) as an Outlook .msg file.
        /// </summary>
        public static MemoryStream MailMessageToMsg(byte[] message_xml)
        {
            // INTERIM until the MsgKit package is referenced (asked for in the processes helper's report).
            throw new NotSupportedException("Saving as .msg needs the MsgKit package.");
        }
    }
}
