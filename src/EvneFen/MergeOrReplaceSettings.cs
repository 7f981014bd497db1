using System;
using System.Windows.Forms;

namespace EvneFen {
	/// <summary>
	/// Asks whether a settings file opened from outside is merged into the current settings or
	/// replaces them. Closing it otherwise leaves m_result at Cancel.
	/// </summary>
	public class MergeOrReplaceSettings : Form {
		public enum MergeOrReplaceDialogResult {
			Cancel,
			Merge,
			Replace
		}

		public MergeOrReplaceDialogResult m_result = MergeOrReplaceDialogResult.Cancel;

		public MergeOrReplaceSettings(string filename) {
			Text = "Open Settings";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			MaximizeBox = false;
			MinimizeBox = false;
			AutoSize = true;
			AutoSizeMode = AutoSizeMode.GrowAndShrink;
			FlowLayoutPanel panel = new FlowLayoutPanel();
			panel.FlowDirection = FlowDirection.TopDown;
			panel.AutoSize = true;
			panel.Padding = new Padding(10);
			Label label = new Label();
			label.AutoSize = true;
			label.Text = filename + "\n\nMerge these settings with the current ones, or replace the current ones?";
			panel.Controls.Add(label);
			FlowLayoutPanel buttons = new FlowLayoutPanel();
			buttons.AutoSize = true;
			buttons.Controls.Add(new_button("&Merge", MergeOrReplaceDialogResult.Merge));
			buttons.Controls.Add(new_button("&Replace", MergeOrReplaceDialogResult.Replace));
			buttons.Controls.Add(new_button("Cancel", MergeOrReplaceDialogResult.Cancel));
			panel.Controls.Add(buttons);
			Controls.Add(panel);
		}

		private Button new_button(string text, MergeOrReplaceDialogResult result) {
			Button button = new Button();
			button.Text = text;
			button.AutoSize = true;
			button.Click += delegate (object sender, EventArgs e) {
				m_result = result;
				DialogResult = (result == MergeOrReplaceDialogResult.Cancel) ? DialogResult.Cancel : DialogResult.OK;
			};
			return button;
		}
	}
}
