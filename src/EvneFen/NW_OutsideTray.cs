using System.Collections.Generic;
using System.Windows.Forms;
using EmailParser.Logic.AutomatedProcesses;
using EmailParser.Logic.EmailSources;

namespace EvneFen {
	/// <summary>
	/// The left panel of the main window: the configured e-mail sources, one line each (the
	/// source's address, or the progress text of a run), and a bar that runs while a run goes on.
	/// </summary>
	public class NW_OutsideTray : UserControl {
		public NW m_top_form;
		public bool m_top_form_has_running_service;
		// False while the window loads or a run goes on: the sources are not to be changed then.
		public bool m_ui_is_setup;

		private ListBox m_sources = new ListBox();
		private ProgressBar m_progress = new ProgressBar();
		// Add, Edit and Delete of the sources, with the source editor (A.EmailSourceSettings).
		private ContextMenuStrip m_sources_menu = new ContextMenuStrip();
		// The source id of each line of m_sources.
		private List<int> m_source_ids = new List<int>();
		// The automated processes, with Add, Edit and Delete through the process editor
		// (A.AutomatedProcessSettings).
		private ListBox m_processes = new ListBox();
		private ContextMenuStrip m_processes_menu = new ContextMenuStrip();
		private List<int> m_process_ids = new List<int>();
		// The e-mail parsers, with Add, Edit and Delete through the parser editor.
		private ListBox m_parsers = new ListBox();
		private ContextMenuStrip m_parsers_menu = new ContextMenuStrip();
		private List<int> m_parser_ids = new List<int>();

		public NW_OutsideTray() {
			m_sources.Dock = DockStyle.Fill;
			m_sources.IntegralHeight = false;
			m_progress.Dock = DockStyle.Bottom;
			m_progress.Style = ProgressBarStyle.Marquee;
			m_progress.Visible = false;
			add_menu(m_sources, m_sources_menu, add_source, edit_source, delete_source);
			m_parsers.Dock = DockStyle.Bottom;
			m_parsers.IntegralHeight = false;
			add_menu(m_parsers, m_parsers_menu, add_parser, edit_parser, delete_parser);
			m_processes.Dock = DockStyle.Bottom;
			m_processes.IntegralHeight = false;
			add_menu(m_processes, m_processes_menu, add_process, edit_process, delete_process);
			Controls.Add(m_sources);
			Controls.Add(m_parsers);
			Controls.Add(m_processes);
			Controls.Add(m_progress);
		}

		/// <summary>
		/// Lists the sources of the configuration again.
		/// </summary>
		public void fill_input_boxes_based_on_settings() {
			m_sources.Items.Clear();
			m_source_ids.Clear();
			foreach (EmailSourceBase source in RuntimeConfiguration.m_email_source_list) {
				m_sources.Items.Add(source.email_address);
				m_source_ids.Add(source.id);
			}
			m_parsers.Items.Clear();
			m_parser_ids.Clear();
			foreach (EmailParser.Logic.EmailParsers.EmailParser parser in RuntimeConfiguration.email_parsers) {
				m_parsers.Items.Add(System.Convert.ToString(parser.name));
				m_parser_ids.Add(parser.id);
			}
			m_processes.Items.Clear();
			m_process_ids.Clear();
			foreach (AutomatedProcessBase process in RuntimeConfiguration.automated_processes) {
				m_processes.Items.Add(System.Convert.ToString(process.name));
				m_process_ids.Add(process.id);
			}
		}

		/// <summary>
		/// Shows text on the line of the source with this id and selects that line.
		/// </summary>
		public void select_source(int id, string text) {
			if (InvokeRequired) {
				Invoke(new MethodInvoker(delegate {
					select_source(id, text);
				}));
				return;
			}
			int index = m_source_ids.IndexOf(id);
			if (index < 0) {
				return;
			}
			m_sources.Items[index] = text;
			m_sources.SelectedIndex = index;
		}

		/// <summary>
		/// A run reports the id of the source it works on (0 before the first); -1 ends the run.
		/// </summary>
		public void set_progress_bar(int value) {
			if (InvokeRequired) {
				Invoke(new MethodInvoker(delegate {
					set_progress_bar(value);
				}));
				return;
			}
			m_progress.Visible = value >= 0;
		}

		// A list's Add, Edit and Delete menu; a double click edits too.
		private static void add_menu(ListBox list, ContextMenuStrip menu, System.EventHandler add, System.EventHandler edit, System.EventHandler delete) {
			menu.Items.Add("Add", null, add);
			menu.Items.Add("Edit", null, edit);
			menu.Items.Add("Delete", null, delete);
			list.ContextMenuStrip = menu;
			list.DoubleClick += edit;
		}

		private void add_source(object sender, System.EventArgs e) {
			if (!m_ui_is_setup) {
				return;
			}
			EmailSourceBase source = new EmailSourceEmpty();
			source.id = RuntimeConfiguration.GetNewId();
			using (EmailSourceSettings form = new EmailSourceSettings(source)) {
				if (form.ShowDialog(this) == DialogResult.OK) {
					RuntimeConfiguration.m_email_source_list.Add(form.Y);
					sources_changed();
				}
			}
		}

		private void edit_source(object sender, System.EventArgs e) {
			int index = m_sources.SelectedIndex;
			if (!m_ui_is_setup || index < 0) {
				return;
			}
			EmailSourceBase source = RuntimeConfiguration.m_email_source_list.Find(s => s.id == m_source_ids[index]);
			using (EmailSourceSettings form = new EmailSourceSettings(source)) {
				if (form.ShowDialog(this) == DialogResult.OK) {
					RuntimeConfiguration.m_email_source_list[RuntimeConfiguration.m_email_source_list.IndexOf(source)] = form.Y;
					sources_changed();
				}
			}
		}

		private void delete_source(object sender, System.EventArgs e) {
			int index = m_sources.SelectedIndex;
			if (!m_ui_is_setup || index < 0) {
				return;
			}
			RuntimeConfiguration.m_email_source_list.RemoveAll(s => s.id == m_source_ids[index]);
			// Filters, parsers and processes that took this source's e-mail lose the link.
			RuntimeConfiguration.RemoveBrokenReferences();
			sources_changed();
		}

		private void add_parser(object sender, System.EventArgs e) {
			if (!m_ui_is_setup) {
				return;
			}
			EmailParser.Logic.EmailParsers.EmailParser parser = new EmailParser.Logic.EmailParsers.EmailParser();
			parser.id = RuntimeConfiguration.GetNewId();
			using (EmailParser.EmailParserSettings form = new EmailParser.EmailParserSettings(parser)) {
				if (form.ShowDialog(this) == DialogResult.OK) {
					RuntimeConfiguration.email_parsers.Add(form.parser);
					sources_changed();
				}
			}
		}

		private void edit_parser(object sender, System.EventArgs e) {
			int index = m_parsers.SelectedIndex;
			if (!m_ui_is_setup || index < 0) {
				return;
			}
			EmailParser.Logic.EmailParsers.EmailParser parser = RuntimeConfiguration.email_parsers.Find(p => p.id == m_parser_ids[index]);
			// The editor changes the parser itself on OK.
			using (EmailParser.EmailParserSettings form = new EmailParser.EmailParserSettings(parser)) {
				if (form.ShowDialog(this) == DialogResult.OK) {
					sources_changed();
				}
			}
		}

		private void delete_parser(object sender, System.EventArgs e) {
			int index = m_parsers.SelectedIndex;
			if (!m_ui_is_setup || index < 0) {
				return;
			}
			RuntimeConfiguration.email_parsers.RemoveAll(p => p.id == m_parser_ids[index]);
			// Processes that took this parser's output lose the link.
			RuntimeConfiguration.RemoveBrokenReferences();
			sources_changed();
		}

		private void add_process(object sender, System.EventArgs e) {
			if (!m_ui_is_setup) {
				return;
			}
			using (AutomatedProcessSettings form = new AutomatedProcessSettings(null)) {
				if (form.ShowDialog(this) == DialogResult.OK) {
					RuntimeConfiguration.automated_processes.Add(form.U);
					sources_changed();
				}
			}
		}

		private void edit_process(object sender, System.EventArgs e) {
			int index = m_processes.SelectedIndex;
			if (!m_ui_is_setup || index < 0) {
				return;
			}
			AutomatedProcessBase process = RuntimeConfiguration.automated_processes.Find(p => p.id == m_process_ids[index]);
			using (AutomatedProcessSettings form = new AutomatedProcessSettings(process)) {
				if (form.ShowDialog(this) == DialogResult.OK) {
					RuntimeConfiguration.automated_processes[RuntimeConfiguration.automated_processes.IndexOf(process)] = form.U;
					sources_changed();
				}
			}
		}

		private void delete_process(object sender, System.EventArgs e) {
			int index = m_processes.SelectedIndex;
			if (!m_ui_is_setup || index < 0) {
				return;
			}
			RuntimeConfiguration.automated_processes.RemoveAll(p => p.id == m_process_ids[index]);
			// Processes that took this one's output lose the link.
			RuntimeConfiguration.RemoveBrokenReferences();
			sources_changed();
		}

		// The configuration is saved as the window saves it, and the list shown again.
		private void sources_changed() {
			RuntimeConfiguration.save_program_settings(RuntimeConfiguration.settings_path(), "");
			fill_input_boxes_based_on_settings();
		}

		public void clear_selected_source() {
			m_sources.ClearSelected();
		}
	}
}
