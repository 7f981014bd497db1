using System;
using System.Net;
using System.Windows.Forms;
using EmailParser;

namespace EvneFen {
	/// <summary>
	/// The right panel of the main window: the log. Lines from a run arrive as HTML (A.Logger
	/// encodes them) and go to the LogBrowser. Under Mono the WebBrowser inside LogBrowser has no
	/// engine: its Document stays null and DocumentCompleted never comes, so AppendHtml would throw
	/// a NullReferenceException at its first line. There the LogBrowser stays hosted but hidden, and
	/// a plain text box shows the log lines as they come.
	/// </summary>
	public class NW_InsideTray : UserControl {
		private LogBrowser m_browser = new LogBrowser();
		private TextBox m_plain = new TextBox();
		private bool m_use_plain = Type.GetType("Mono.Runtime") != null;

		public NW_InsideTray() {
			m_browser.Dock = DockStyle.Fill;
			m_browser.Visible = !m_use_plain;
			m_plain.Dock = DockStyle.Fill;
			m_plain.Multiline = true;
			m_plain.ReadOnly = true;
			m_plain.ScrollBars = ScrollBars.Vertical;
			m_plain.Visible = m_use_plain;
			Controls.Add(m_browser);
			Controls.Add(m_plain);
		}

		/// <summary>
		/// Enables or disables the window's buttons (off while the window loads).
		/// </summary>
		public static void set_manip_button_states(ToolStrip tool_strip, bool enabled) {
			foreach (ToolStripItem item in tool_strip.Items) {
				item.Enabled = enabled;
			}
		}

		/// <summary>
		/// Shows the log's start page.
		/// </summary>
		public void InvokeEventDrawChanges() {
			if (!m_use_plain) {
				m_browser.ShowIntro();
			}
		}

		/// <summary>
		/// There is no setting for copying the log to the clipboard, so it is off.
		/// </summary>
		public bool load_clipboard_option() {
			return false;
		}

		/// <summary>
		/// Before a run the log is cleared when the user chose so in the settings dialog.
		/// </summary>
		public void prepare_for_run() {
			if (!global::EmailParser.Properties.Settings.Default.ClearOutputBeforeEachRun) {
				return;
			}
			if (InvokeRequired) {
				Invoke(new MethodInvoker(prepare_for_run));
				return;
			}
			if (m_use_plain) {
				m_plain.Clear();
			}
			else {
				m_browser.Clear();
			}
		}

		/// <summary>
		/// The source being worked on is selected in the left panel of the same window.
		/// </summary>
		public void clear_selected_source() {
			foreach (Control control in FindForm().Controls.Find("m_outsidetray", true)) {
				((NW_OutsideTray)control).clear_selected_source();
			}
		}

		/// <summary>
		/// A line of a run's log (HTML).
		/// </summary>
		public void log_line(string html) {
			if (m_use_plain) {
				append_plain(WebUtility.HtmlDecode(html));
			}
			else {
				m_browser.AppendHtml(html);
			}
		}

		/// <summary>
		/// A line of text from the window itself.
		/// </summary>
		public void log_line2(string text) {
			if (m_use_plain) {
				append_plain(text);
			}
			else {
				m_browser.AppendHtml(WebUtility.HtmlEncode(text));
			}
		}

		public void log_error(string text) {
			if (m_use_plain) {
				append_plain(text);
			}
			else {
				m_browser.AppendError(text);
			}
		}

		private void append_plain(string line) {
			if (InvokeRequired) {
				Invoke(new MethodInvoker(delegate {
					append_plain(line);
				}));
				return;
			}
			m_plain.AppendText(line + "\r\n");
		}
	}
}
