using System;
using System.IO;
using System.Windows.Forms;
using EmailParser.Logic.EmailSources;

namespace EvneFen {
	/// <summary>
	/// "Add MBOX File": adds a folder of .eml files on this computer to the configuration as a new
	/// source. The window saves the configuration after it.
	/// </summary>
	public class FormAddMbox : Form {
		protected override void OnLoad(EventArgs e) {
			base.OnLoad(e);
			using (FolderBrowserDialog folder_dialog = new FolderBrowserDialog()) {
				if (folder_dialog.ShowDialog() == DialogResult.OK) {
					EmailSourceFileSystemFolder source = new EmailSourceFileSystemFolder();
					source.id = RuntimeConfiguration.SW();
					source.email_address = Path.GetFileName(folder_dialog.SelectedPath);
					source.folder_path = folder_dialog.SelectedPath;
					RuntimeConfiguration.m_email_source_list.Add(source);
					DialogResult = DialogResult.OK;
				}
			}
			Close();
		}
	}
}
