/*
 * POP3 mail source. ProcessEmails connects, authenticates and lists message UIDs. It drops the
 * UIDs that GetProcessedUIDs returns, downloads up to process_up_to_n_emails_each_time of the
 * rest, and wraps each one in an EmailContainer. Requeue and delete_emails find one message by UID
 * through find_message, which reuses an open session or connects and authenticates, and then both
 * disconnect. All methods share the one Pop3 client in pop_interface, so its session and SSL mode
 * carry over between calls, and ProcessEmails and TestConnection disconnect and rethrow on
 * failure.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MailBee.Mime;
using MailBee.Pop3Mail;
using MailBee;
using MailBee.Security;
using System.Xml.Serialization;
using Helpers;

namespace EmailParser.Logic.EmailSources
{
	[Serializable]
	public class EmailSourcePOP : EmailSourceBase
	{
		/// <summary>
		/// Created by the constructor, so each instance, including one built by XML
		/// deserialization, starts with its own client.
		/// </summary>
		[XmlIgnore]
		private Pop3 pop_interface;

		public EmailSourcePOP()
		{
			email_address = "";
			server_address = "";
			server_port = 0;
			user_name = "";
			password = "";
			secure_connection = false;
			pop_interface = new Pop3();
		}

		public string server_address { get; set; }
		public int server_port { get; set; }
		public string user_name { get; set; }
		public string password { get; set; }
		public bool secure_connection { get; set; }
		public bool use_default_port { get; set; }

		public override void ProcessEmails()
		{
			try
			{
				// A session left open by an earlier call is closed and the client is replaced; an
				// error while closing is ignored.
				if (pop_interface.IsConnected)
				{
					try
					{
						pop_interface.Disconnect();
						pop_interface = new Pop3();
					}
					catch { }
				}
				pop_interface.InboxPreloadOptions = Pop3InboxPreloadOptions.Uidl;
				Logging.Log("Connecting to " + server_address);
				// Secure mode starts SSL on connect; otherwise Manual mode is set and no SSL is
				// started here.
				if (secure_connection)
					pop_interface.SslMode = SslStartupMode.OnConnect;
				else
					pop_interface.SslMode = SslStartupMode.Manual;
				bool result = pop_interface.Connect(server_address, server_port);

				Logging.Log("Authenticating as " + user_name);
				AuthenticationMethods authentication_method;
				// Secure mode lets SASL pick any method, while plain mode uses Regular
				// authentication.
				if (secure_connection)
					authentication_method = AuthenticationMethods.SaslAny;
				else
					authentication_method = AuthenticationMethods.Regular;
				result = pop_interface.Authenticate(user_name, password, authentication_method);

				Logging.Log("Listing the emails.");
				string[] email_uids = pop_interface.GetMailUidList();
				Dictionary<string, int> uid_to_message_index_lookup = new Dictionary<string, int>();
				// Message numbers are taken as list position plus one, so UIDs a, b, c map to 1,
				// 2, 3; a repeated UID would make Add throw.
				for (int n = 0; n < email_uids.Length; n++)
				{
					uid_to_message_index_lookup.Add(email_uids[n], n + 1);
				}

				var processed_uids = GetProcessedUIDs();
				// Except drops processed UIDs and repeats, and Reverse puts the highest message
				// numbers first. Example: UIDs a, b, c, d with b processed and a limit of 2 leave
				// d, c.
				var emails_to_process = email_uids.Except(processed_uids).Reverse().ToList();

				if (emails_to_process.Count == 0)
					Logging.Log("No new emails to process.");
				else
				{
					string emails_to_process_string;
					if (emails_to_process.Count > 1)
						emails_to_process_string = "emails";
					else
						emails_to_process_string = "email";
					Logging.Log(emails_to_process.Count + " new " + emails_to_process_string);

					if (emails_to_process.Count > process_up_to_n_emails_each_time)
					{
						if (process_up_to_n_emails_each_time > 1)
							Logging.Log("Processing only the most recent " + process_up_to_n_emails_each_time + " new emails.");
						else
							Logging.Log("Processing only the most recent new email.");
						emails_to_process = emails_to_process.Take(process_up_to_n_emails_each_time).ToList();
					}

					int n_email = 1;
					foreach (string email_uid in emails_to_process)
					{
						// Every UID here comes from email_uids, so the lookup always holds it.
						int msg_index = uid_to_message_index_lookup[email_uid];
						if ((msg_index != -1) && (msg_index != 0))
						{
							Logging.Log("Downloading " + n_email++ + "/" + emails_to_process.Count());
							// The whole message is fetched, so body and attachments are there.
							MailMessage msg = pop_interface.DownloadEntireMessage(msg_index);
							if (msg != null)
							{
								EmailContainer output_email = new EmailContainer(this, msg, msg.UidOnServer.ToString(), add_attachment_content_to_body, msg.From.DisplayName, "");
								// Attachments are handled only once the container exists, and only
								// when add_attachment_content_to_body is set.
								if (add_attachment_content_to_body)
									ProcessAttachments(output_email, msg);
							}
						}
					}
				}
				Logging.Log("Disconnecting.");
				if (pop_interface.IsConnected)
				{
					result = pop_interface.Disconnect();
				}
			}
			catch
			{
				// The session is closed if it is still open, and the original exception is
				// rethrown with its stack trace.
				if (pop_interface.IsConnected)
				{
					bool result2 = pop_interface.Disconnect();
				}
				throw;
			}
		}
		/// <summary>
		/// Quick check for test.
		/// </summary>
		public override void TestConnection()
		{
			try
			{
				pop_interface.InboxPreloadOptions = Pop3InboxPreloadOptions.Uidl;
				if (secure_connection)
					pop_interface.SslMode = SslStartupMode.OnConnect;
				else
					pop_interface.SslMode = SslStartupMode.Manual;

				Logging.Log("Connecting to " + server_address);
				bool result = pop_interface.Connect(server_address, server_port);

				Logging.Log("Authenticating as " + user_name);
				if (secure_connection)
				{
					result = pop_interface.Authenticate(user_name, password, AuthenticationMethods.SaslAny);
				}
				else
				{
					result = pop_interface.Authenticate(user_name, password, AuthenticationMethods.Regular);
				}

				Logging.Log("Disconnecting.");
				if (pop_interface.IsConnected)
				{
					result = pop_interface.Disconnect();
				}
				Logging.Log("Test was successful.");
			}
			catch
			{
				if (pop_interface.IsConnected)
				{
					bool result = pop_interface.Disconnect();
				}
				throw;
			}
		}

		public override void Requeue(EmailContainer email_con)
		{
			Logging.Log("Trying to set the email read flag...");
			// find_message may open and authenticate a session, which is closed right after the
			// message is marked.
			int msg_index = find_message(email_con);
			bool result2 = pop_interface.MarkMessageAsRead(msg_index);
			bool result3 = pop_interface.Disconnect();
		}

		/// <summary>
		/// Marks the message for deletion; the server deletes it when the session ends.
		/// </summary>
		public override void delete_emails(EmailContainer email_con)
		{
			Logging.Log("Deleting the email...");
			bool result = pop_interface.DeleteMessage(find_message(email_con));
			result = pop_interface.Disconnect();
		}

		private int find_message(EmailContainer email_con)
		{
			// SSL mode is set before any Connect, even when a session is already open.
			pop_interface.InboxPreloadOptions = Pop3InboxPreloadOptions.Uidl;
			if (secure_connection)
				pop_interface.SslMode = SslStartupMode.OnConnect;
			else
				pop_interface.SslMode = SslStartupMode.Manual;

			if (pop_interface.IsConnected == false)
			{
				//Connect to the server
				Logging.Log("Connecting to " + server_address);
				bool result = pop_interface.Connect(server_address, server_port);
			}

			if (pop_interface.IsAuthenticated == false)
			{
				//Authenticate the login details
				Logging.Log("Authenticating as " + user_name);
				// This path always uses SaslAny, whatever secure_connection is.
				bool result = pop_interface.Authenticate(user_name, password, AuthenticationMethods.SaslAny);
			}

			Logging.Log("Getting message index");
			int msg_index = pop_interface.FindMessage(email_con.Uid);
			// A result of zero is treated as not found and turned into an AppException.
			if (msg_index == 0)
			{
				throw (new AppException("Email could not be found on the server."));
			}
			return msg_index;
		}

		/// <summary>
		/// Closes the shared session if one is open; the client stays for reuse.
		/// </summary>
		public override void FinishFetcher() { if (pop_interface.IsConnected) pop_interface.Disconnect(); }
	}
}
