/*
 * Sends one email through a MailBee SMTP connection, built from the stored settings after every
 * text setting is passed through ReplaceFields with the extracted fields. Execute adds a single
 * server, fills in the message, attaches files, sends, then disconnects and logs out. Attachment
 * paths are used as stored, without field replacement. A missing attachment throws before anything
 * is sent.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ServiceModel;
using System.IO;
using EmailParser;

namespace EmailParser.Logic.AutomatedProcesses
{
    [Serializable]
    public class AutomatedProcessSendEmail : AutomatedProcessBase
    {
        //---------------
        //SMTP server details
        //---------------
        public string SMTP_server = "";
        public string SMTP_user_name = "";
        public string SMTP_password = "";
        public bool SMTP_use_secure_login = false;
        public bool SMTP_use_default_port = true;
        public int SMTP_server_port = 25;

        //--------
        //email details
        //--------
        public string email_From = "";
        public string email_To = "";
        public string email_Subject = "";
        public string email_CC = "";
        public string email_BCC = "";
        public string email_Body = "";
        /// <summary>
        /// Has no initializer, so it is null unless a value is assigned.
        /// </summary>
        public string email_Body_HTML;

        public List<string> email_attachments_paths = new List<string>();

        public override bool Execute(ParsingEnvironment parsingEnvironment)
        {
            //-------------------
            //replace fields inside the settings
            //-------------------
            string this_SMTP_server = ReplaceFields(SMTP_server, parsingEnvironment.extractedFields);
            string this_SMTP_user_name = ReplaceFields(SMTP_user_name, parsingEnvironment.extractedFields);
            string this_SMTP_password = ReplaceFields(SMTP_password, parsingEnvironment.extractedFields);
            //
            string this_email_From = ReplaceFields(email_From, parsingEnvironment.extractedFields);
            string this_email_To = ReplaceFields(email_To, parsingEnvironment.extractedFields);
            string this_email_Subject = ReplaceFields(email_Subject, parsingEnvironment.extractedFields);
            string this_email_CC = ReplaceFields(email_CC, parsingEnvironment.extractedFields);
            string this_email_BCC = ReplaceFields(email_BCC, parsingEnvironment.extractedFields);
            string this_email_Body = ReplaceFields(email_Body, parsingEnvironment.extractedFields);
            string this_email_Body_HTML = ReplaceFields(email_Body_HTML, parsingEnvironment.extractedFields);

            //--------------
            //connect to SMTP server
            //--------------
            MailBee.SmtpMail.Smtp smtp = new MailBee.SmtpMail.Smtp();

            // The server is registered with credentials only when both the resolved user name and
            // password are non-empty; otherwise it is added by name alone.
            if (this_SMTP_user_name.Length > 0 && this_SMTP_password.Length > 0)
            {
                MailBee.SmtpMail.SmtpServer server = smtp.SmtpServers.Add(this_SMTP_server, this_SMTP_user_name, this_SMTP_password, MailBee.AuthenticationMethods.All);
            }
            else
            {
                MailBee.SmtpMail.SmtpServer server = smtp.SmtpServers.Add(this_SMTP_server);
            }
            // The server just added is the only one in the list, so index 0 is it; its port is
            // always taken from SMTP_server_port.
            smtp.SmtpServers[0].Port = SMTP_server_port;

            //----------
            //create email message 
            //----------
            smtp.Message.From.Email = this_email_From;

            smtp.Message.To.Add(this_email_To);
            smtp.Message.Cc.Add(this_email_CC);
            smtp.Message.Bcc.Add(this_email_BCC);
            smtp.Message.Subject = this_email_Subject;
            smtp.Message.BodyText = this_email_Body;
            smtp.Message.BodyHtmlText = this_email_Body_HTML;

            //-------
            //attachments
            //-------
            foreach (string att_path in email_attachments_paths)
            {
                // Each path is checked in list order, so the first missing file throws and stops
                // Execute before the connection is used to send.
                if (File.Exists(att_path))
                {
                    bool result = smtp.Message.AddAttachment(att_path);
                }
                else
                {
                    throw new Exception("file " + att_path + " not found");
                }
            }

            //----------------
            //send the email
            //----------------
            MessageHandler.ShowMessage("sending email…", MessageHandler.MessageType.general);
            // The boolean results of Send, IsConnected and Logout do not affect the return value;
            // Execute returns true once these calls complete without throwing.
            bool result1 = smtp.Send();
            bool result2 = smtp.IsConnected;
            MessageHandler.ShowMessage("disconnecting…", MessageHandler.MessageType.general);
            // Disconnect comes before Logout here, and both run only after Send returns.
            smtp.Disconnect();
            MessageHandler.ShowMessage("done email…", MessageHandler.MessageType.general);
            bool result3 = smtp.Logout();


            return true;
        }

        public override List<string> GetRequiredFieldNames()
        {
            return new List<string>();
        }
    }
}
