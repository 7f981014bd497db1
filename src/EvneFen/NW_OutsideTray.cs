using System.Collections.Generic;
using System.Windows.Forms;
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
		// The source id of each line of m_sources.
		private List<int> m_source_ids = new List<int>();

		public NW_OutsideTray() {
			m_sources.Dock = DockStyle.Fill;
			m_sources.IntegralHeight = false;
			m_progress.Dock = DockStyle.Bottom;
			m_progress.Style = ProgressBarStyle.Marquee;
			m_progress.Visible = false;
			Controls.Add(m_sources);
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

		public void clear_selected_source() {
			m_sources.ClearSelected();
		}
	}
}
