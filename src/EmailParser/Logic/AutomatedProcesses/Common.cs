using System.IO;
using System.Xml.Serialization;
using MailBee.Mime;

namespace EmailParser.Logic.AutomatedProcesses
{
    public static class Common
    {
        /// <summary>
        /// Loads into the message the e-mail that the record's message_xml holds, serialized as XML.
        /// </summary>
        public static void FromXml(MailMessage message, byte[] xml)
        {
            MailMessage read = (MailMessage)new XmlSerializer(typeof(MailMessage)).Deserialize(new MemoryStream(xml));
            MemoryStream stream = new MemoryStream();
            read.SaveMessage(stream);
            message.LoadMessage(stream.ToArray());
        }
    }
}
