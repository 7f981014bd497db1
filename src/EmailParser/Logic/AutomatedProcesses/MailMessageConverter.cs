using System.IO;
using MailBee.Mime;

namespace EmailParser.Logic.AutomatedProcesses
{
    public static class MailMessageConverter
    {
        /// <summary>
        /// The record's message (message_xml) as an Outlook .msg file, written by MsgKit.
        /// </summary>
        public static MemoryStream MailMessageToMsg(byte[] message_xml)
        {
            MailMessage mm = new MailMessage();
            Common.FromXml(mm, message_xml);
            MemoryStream eml = new MemoryStream();
            mm.SaveMessage(eml);
            eml.Position = 0;
            MemoryStream msg = new MemoryStream();
            MsgKit.Converter.ConvertEmlToMsg(eml, msg);
            return msg;
        }
    }
}
