using System;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;

namespace A
{
	public static class Logger
	{
		public static StreamWriter LogWriter;

		public static StreamWriter FileWriter = null;

		public delegate void MessageHandler(string msg);

		public enum MessageType
		{
			debug,
			table_extracted_fields,
			general,
			email_x_of_y,
			title,
			start_and_finished,
			error
		}

		public static Logger.MessageHandler MessageCallback = null;

		public static bool SuppressWriteErrors = false;

		public static XS CurrentEmail = null;

		public static void Configure(int value)
		{
		}

		public static int GetLevel()
		{
			return 0;
		}

		public static void Write(string msg, Logger.MessageType messageType = Logger.MessageType.general, NameValueCollection fields = null, XS EmailData = null)
		{
			// Opens the log file lazily on the first write, in append mode; on failure the writer
			// stays null and the next call tries again.
			if (VS.J && Logger.FileWriter == null)
			{
				try
				{
					// A brand-new file gets a leading line break.
					if (!File.Exists(VS.E))
					{
						Logger.FileWriter = new StreamWriter(VS.E, true);
						Logger.FileWriter.Write("\r\n");
					}
					else
					{
						Logger.FileWriter = new StreamWriter(VS.E, true);
					}
				}
				catch
				{
				}
			}
			string text = Logger.FormatMessage(msg, messageType, fields, EmailData);
			// With no on-screen writer, only the raw, unformatted message goes to the callback,
			// and nothing is written to the file or the e-mail's events.
			if (Logger.LogWriter == null)
			{
				if (Logger.MessageCallback != null)
				{
					Logger.MessageCallback(msg);
				}
				return;
			}
			try
			{
				Logger.LogWriter.Write(text);
				Logger.LogWriter.Flush();
			}
			catch
			{
				if (!Logger.SuppressWriteErrors)
				{
					XF.W();
				}
			}
			if (Logger.FileWriter != null)
			{
				try
				{
					Logger.FileWriter.Write(text);
					Logger.FileWriter.Flush();
				}
				catch
				{
				}
			}
			try
			{
				if (Logger.CurrentEmail != null)
				{
					XS s = Logger.CurrentEmail;
					// Every line logged while an e-mail is current is also gathered into that
					// e-mail's events text.
					s.events += text + PJW.W();
				}
			}
			catch
			{
			}
		}

		public static void LogTimeTableSaved(int count)
		{
			if (Logger.LogWriter == null)
			{
				return;
			}
			Logger.LogWriter.Write("\r\n* Time Table Saved: " + count.ToString());
			Logger.LogWriter.Flush();
		}

		public static void LogExportingEmail(int number, string name)
		{
			if (Logger.LogWriter == null)
			{
				return;
			}
			Logger.LogWriter.Write("\r\n* Exporting Email " + number.ToString() + ", " + name);
			Logger.LogWriter.Flush();
		}

		private static string FormatMessage(string message, Logger.MessageType messageType = Logger.MessageType.general, NameValueCollection fields = null, XS EmailData = null)
		{
			string text = "";
			switch (messageType)
			{
			case Logger.MessageType.title:
				// Message text is HTML-encoded, and underscores become dashes, so the text cannot
				// be mistaken for the underline rule.
				text += "\r\n___________________________________________________\r\n" + WebUtility.HtmlEncode(message).Replace("\n", "\r").Replace("_", "-") + "\r\n";
				break;
			case Logger.MessageType.error:
				text += "\r\n\r\n--- FAILURE !!!! " + WebUtility.HtmlEncode(message).Replace("\n", "\r").Replace("_", "-") + "\r\n";
				break;
			case Logger.MessageType.email_x_of_y:
				// Without EmailData, this type produces an empty string.
				if (EmailData != null)
				{
					text += "\r\n\r\n\r\n* EMAIL " + WebUtility.HtmlEncode(message) + "\r\n";
					text += Logger.FormatEmail(EmailData);
				}
				break;
			case Logger.MessageType.table_extracted_fields:
				if (fields != null)
				{
					text += Logger.FormatFields(fields);
				}
				break;
			case Logger.MessageType.start_and_finished:
				text += "\r\n___________________________________________________\r\n" + WebUtility.HtmlEncode(message).Replace("\n", "\r").Replace("_", "-") + "\r\n";
				break;
			default:
				text += "\r\n" + WebUtility.HtmlEncode(message).Replace("\n", "\r").Replace("_", "-") + "\r\n";
				break;
			}
			return text;
		}

		public static string FormatFields(NameValueCollection fields)
		{
			string text = "<table id=\"mytable\"> <!-- id attribute needs to match with your CSS #table { } -->";
			string text2 = "</table>";
			string text3 = "<td>";
			string text4 = "</td>";
			string text5 = "<td>";
			string text6 = "</td>";
			string text7 = text;
			foreach (string current in fields.Keys)
			{
				// A key with several values gets one row per value.
				for (int i = 0; i < fields.GetValues(current).Count(); i++)
				{
					text7 += "<tr>";
					text7 += text3 + WebUtility.HtmlEncode(current) + text4;
					string text8 = fields.GetValues(current)[i];
					text7 += text5;
					if (text8.Length == 0)
					{
						text7 += "\r\n(empty)\r\n";
					}
					else if (text8.Length > 200)
					{
						text7 += WebUtility.HtmlEncode(fields.GetValues(current)[i].Substring(0, 199)) + "<br><font color=blue>... (more characters)</font>";
					}
					else
					{
						text7 += WebUtility.HtmlEncode(fields.GetValues(current)[i]);
					}
					text7 += text6;
					text7 += "</tr>";
				}
			}
			text7 += text2;
			// The table is emitted as a single line with no line breaks.
			text7 = text7.Replace("\r", "").Replace("\n", "");
			return text7;
		}

		private static string FormatEmail(XS EmailData)
		{
			string text = "";
			string text2 = "";
			string text3 = "";
			string text4 = "";
			// If any header or body read throws, the fields read so far are kept and the rest stay
			// empty.
			try
			{
				text = EmailData.message.From.Email;
				text2 = EmailData.message.Header["Reply-To"];
				text3 = EmailData.message.Subject;
				// Subject and body are capped at 4999 characters plus "...".
				if (text3.Length > 5000)
				{
					text3 = text3.Substring(0, 4999) + "...";
				}
				text4 = EmailData.message.BodyText;
				if (text4.Length > 5000)
				{
					text4 = text4.Substring(0, 4999) + "...";
				}
			}
			catch
			{
			}
			if (text.Length == 0)
			{
				text = "(empty)";
			}
			if (text2.Length == 0)
			{
				text2 = "(empty)";
			}
			if (text3.Length == 0)
			{
				text3 = "(empty)";
			}
			if (text4.Length == 0)
			{
				text4 = "(empty body)";
			}
			// Body line breaks become <br>, and the whole block is flattened to one line.
			return ("\r\nFrom: " + WebUtility.HtmlEncode(text) + "\r\nReply-to: " + WebUtility.HtmlEncode(text2) + "\r\nSubject: " + WebUtility.HtmlEncode(text3) + "\r\n" + WebUtility.HtmlEncode(text4).Replace("\r", "<br>").Replace("\n", "") + "\r\n\r\n").Replace("\r", "").Replace("\n", "");
		}

		public static void TrimLogFile()
		{
			try
			{
				if (!VS.J)
				{
					return;
				}
				// The limit is in megabytes and never less than 1 MB. For example, 5 gives 5 *
				// 1024 * 1024 = 5242880 bytes.
				int num = VS.T * 1024 * 1024;
				if (num < 1048576)
				{
					num = 1048576;
				}
				if (new FileInfo(VS.E).Length < num)
				{
					return;
				}
				// The open writer is closed and cleared before the file is copied and replaced;
				// the next Write reopens it in append mode.
				if (Logger.FileWriter != null)
				{
					Logger.FileWriter.Close();
					Logger.FileWriter = null;
				}
				// Keeps 50 KB less than the limit, so the trimmed file sits below the limit and a
				// trim is not triggered again on the next call. With a limit of 1, this keeps
				// 1048576 - 51200 = 997376 bytes.
				num -= 51200;
				Logger.CopyTail(VS.E, num, VS.E + ".tmp");
				// The trimmed copy takes the place of the log file, and no backup is kept.
				File.Replace(VS.E + ".tmp", VS.E, null);
			}
			catch
			{
			}
		}

		// The main window's pipe reader (EvneFen.NW) takes "<s<id>>text" as the text shown for the
		// source being worked on and "<i<n>" as the progress mark; the item id -1 clears it.
		public static void C(int id, string text) => Logger.WritePipeLine("<s" + id.ToString() + ">" + text);

		public static void V(int id) => Logger.WritePipeLine("<i" + id.ToString());

		private static void WritePipeLine(string line)
		{
			if (Logger.LogWriter == null)
			{
				return;
			}
			try
			{
				Logger.LogWriter.Write("\r\n" + line);
				Logger.LogWriter.Flush();
			}
			catch
			{
				if (!Logger.SuppressWriteErrors)
				{
					XF.W();
				}
			}
		}

		// other names callers use for the members above
		public static StreamWriter U { get => Logger.LogWriter; set => Logger.LogWriter = value; }
		public static bool B { get => Logger.SuppressWriteErrors; set => Logger.SuppressWriteErrors = value; }
		public static XS S { get => Logger.CurrentEmail; set => Logger.CurrentEmail = value; }
		public static void T(string msg, Logger.MessageType messageType = Logger.MessageType.general, NameValueCollection fields = null, XS EmailData = null) => Logger.Write(msg, messageType, fields, EmailData);
		public static void O() => Logger.TrimLogFile();
		public static void Log(string msg, Logger.MessageType messageType = Logger.MessageType.general, NameValueCollection fields = null, XS EmailData = null) => Logger.Write(msg, messageType, fields, EmailData);
		public static void Log(int id) => Logger.V(id);
		public static void debug(string msg, Logger.MessageType messageType = Logger.MessageType.general, NameValueCollection fields = null, XS EmailData = null) => Logger.Write(msg, messageType, fields, EmailData);
		public static void Post(string msg, Logger.MessageType messageType = Logger.MessageType.general, NameValueCollection fields = null, XS EmailData = null) => Logger.Write(msg, messageType, fields, EmailData);
		public static void ShowMessage(string msg, Logger.MessageType messageType = Logger.MessageType.general, NameValueCollection fields = null, XS EmailData = null) => Logger.Write(msg, messageType, fields, EmailData);
		public static void WriteProgress(string msg, Logger.MessageType messageType = Logger.MessageType.general, NameValueCollection fields = null, XS EmailData = null) => Logger.Write(msg, messageType, fields, EmailData);
		public static void SetStatusBarLabel(string msg, Logger.MessageType messageType = Logger.MessageType.general, NameValueCollection fields = null, XS EmailData = null) => Logger.Write(msg, messageType, fields, EmailData);
		public static void SetWorkingEmailSourceId(int id) => Logger.V(id);
		public static void SetAdditionalInfoOfMessages(int id) => Logger.V(id);
		public delegate void def(string msg);
		public static Logger.def RunTest { set => Logger.MessageCallback = new Logger.MessageHandler(value); }
		public static StreamWriter Writer { get => Logger.LogWriter; set => Logger.LogWriter = value; }

		private static void CopyTail(string source, int keepBytes, string destination)
		{
			// Start offset of the kept tail; a zero or negative result leaves the file untouched
			// and no temporary file is made.
			long num = new FileInfo(VS.E).Length - keepBytes;
			if (num < 0L)
			{
				return;
			}
			if (File.Exists(destination))
			{
				File.Delete(destination);
			}
			Stream stream = File.OpenRead(source);
			Stream stream2 = File.Create(destination);
			stream.Seek(num, SeekOrigin.Begin);
			byte b;
			do
			{
				int num3 = stream.ReadByte();
				if (num3 == -1)
				{
					break;
				}
				// Skips past the first line feed so the kept tail begins at a whole line; if no
				// line feed follows the seek point, nothing more is copied.
				b = (byte)num3;
			}
			while (b != 10);
			byte[] array = new byte[32768];
			int num4;
			while ((num4 = stream.Read(array, 0, array.Length)) > 0)
			{
				stream2.Write(array, 0, num4);
			}
			stream.Close();
			stream2.Close();
		}
	}
}
