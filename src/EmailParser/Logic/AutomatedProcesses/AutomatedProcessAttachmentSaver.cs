/*
 * Saves the current email's attachments to a folder and publishes the saved file paths as
 * extracted fields. ExecuteProcess parses context.raw_message with MailBee. It can keep only
 * attachments whose file names match one of the semicolon-separated wildcard patterns. It writes
 * each kept attachment to the target folder and records the saved path in context.extracted_fields
 * and in a table written to ProcessLog. The folder path may contain field tags, filled from
 * context.extracted_fields, and environment variables. Every branch that does not throw returns
 * true.
 */
using System;
using System.Collections.Generic;
using System.IO;

using MailBee.Mime;
using System.Collections.Specialized;
using System.Text.RegularExpressions;

namespace EmailParser.Logic.AutomatedProcesses
{
    [Serializable]
    public class AutomatedProcessAttachmentSaver : AutomatedProcessBase
    {
        #region Declarations

        /// <summary>
        /// Target folder; field tags and environment variables in it are expanded on each run.
        /// </summary>
        public string save_email_attachments_to;
        /// <summary>
        /// When false, attachment_filter is ignored and every attachment is saved.
        /// </summary>
        public bool save_only_attachments_with_the_following_wildcard;
        /// <summary>
        /// Semicolon-separated wildcard patterns, each matched case-insensitively against
        /// attachment file names.
        /// </summary>
        public string attachment_filter;
        #endregion

        #region Constructor
        public AutomatedProcessAttachmentSaver()
        {
            save_email_attachments_to = "";
            save_only_attachments_with_the_following_wildcard = false;
            attachment_filter = "";
        }
        #endregion

        #region Functions

        #region Overrides

        public override bool ExecuteProcess(ProcessContext context)
        {
            
            // Field tags are replaced before environment variables are expanded, so a field value
            // that itself contains %NAME% is expanded too. CreateDirectory creates any missing
            // parent folders and leaves an existing folder as it is.
            string directory_to_save_to = Environment.ExpandEnvironmentVariables(this.ReplaceFieldTags(this.save_email_attachments_to, context.extracted_fields));
            Directory.CreateDirectory(directory_to_save_to);
            MailMessage message = new MailMessage();
            bool initialize = message.LoadMessage(context.raw_message);
            if(message.Attachments.Count == 0)
            {
                ProcessLog.Write(EncodedStrings.Get(102596), ProcessLog.MessageType.general, null, null);
            }
            else
            {
                List<Attachment> attachments_to_be_saved = new List<Attachment>();
                List<WildcardRegex> attachment_filter_list = new List<WildcardRegex>();
                // The pattern list is built even when filtering is off; an empty filter string
                // yields a single empty pattern.
                foreach (string text in this.attachment_filter.Split(new char[] { ';' }))
                {
                    WildcardRegex item = new WildcardRegex(text, RegexOptions.IgnoreCase);
                    attachment_filter_list.Add(item);
                }
                if (this.save_only_attachments_with_the_following_wildcard)
                {
                    ProcessLog.Write("", ProcessLog.MessageType.general, null, null);
                    ProcessLog.Write(EncodedStrings.Get(102637), ProcessLog.MessageType.general, null, null);
                    foreach (Attachment attachment in message.Attachments)
                    {
                        // Set when any pattern matches, so a file name is logged as skipped only
                        // when no pattern matched it.
                        bool flag2 = false;
                        foreach (WildcardRegex regex2 in attachment_filter_list)
                        {
                            if (regex2.IsMatch(attachment.Filename))
                            {
                                flag2 = true;
                                attachments_to_be_saved.Add(attachment);
                                ProcessLog.Write(EncodedStrings.Get(102682) + attachment.Filename + EncodedStrings.Get(102713), ProcessLog.MessageType.general, null, null);
                            }
                        }
                        if (!flag2)
                        {
                            ProcessLog.Write(EncodedStrings.Get(102682) + attachment.Filename + EncodedStrings.Get(102774), ProcessLog.MessageType.general, null, null);
                        }
                    }
                }
                else
                {
                    foreach (Attachment attachment2 in message.Attachments)
                    {
                        attachments_to_be_saved.Add(attachment2);
                    }
                }
                // Nothing passed the filter: return without writing the save section to the log.
                if (attachments_to_be_saved.Count == 0)
                {
                    return true;
                }
                ProcessLog.Write("", ProcessLog.MessageType.general, null, null);
                ProcessLog.Write(EncodedStrings.Get(102849), ProcessLog.MessageType.general, null, null);
                NameValueCollection parameters = new NameValueCollection();
                foreach (Attachment attachment3 in attachments_to_be_saved)
                {
                    attachment3.SaveToFolder(directory_to_save_to, true);
                    // Each saved attachment adds its SavedAs path under the same key, which is
                    // also the single action name this process advertises.
                    context.extracted_fields.Add(EncodedStrings.Get(102888), attachment3.SavedAs);
                    parameters.Add(EncodedStrings.Get(102888), attachment3.SavedAs);
                    ProcessLog.Write(EncodedStrings.Get(102909) + attachment3.SavedAs, ProcessLog.MessageType.general, null, null);
                }
                ProcessLog.Write("", ProcessLog.MessageType.general, null, null);
                ProcessLog.Write(EncodedStrings.Get(102950), ProcessLog.MessageType.general, null, null);
                // parameters is a NameValueCollection, so all paths added under that one key are
                // kept together and passed to the log as a table.
                ProcessLog.Write("", ProcessLog.MessageType.table_extracted_fields, parameters, null);
            }           
            return true;
        }

        /// <summary>
        /// Lists the one field key that ExecuteProcess adds for each saved attachment.
        /// </summary>
        public override List<string> get_available_actions_list()
        {
            List<string> my_list = new List<string>();
            my_list.Add(EncodedStrings.Get(102888));
            return my_list;
        }
        #endregion

        #endregion

    }

}
