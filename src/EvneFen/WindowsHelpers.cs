using System.Drawing;
using System.Security.Principal;
using System.Windows.Forms;

namespace EmailParser.Helpers {
	public static class WindowsHelpers {
		/// <summary>
		/// The SID of the local Administrators group, as text.
		/// </summary>
		public static string local_administrator_sid() {
			return new SecurityIdentifier(WellKnownSidType.BuiltinAdministratorsSid, null).Value;
		}
	}

	/// <summary>
	/// The main window's place, size and splitter in the user settings (the Main part of
	/// EmailParser.UI.WindowHelper, which names the windows of the editors and is not built yet).
	/// </summary>
	public static class WindowPositionManager {
		public static void load_window_position(EvneFen.NW window) {
			Rectangle screen = Screen.FromControl(window).Bounds;
			Point location = Properties.Settings.Default.MainWindowLocation;
			Size size = Properties.Settings.Default.MainWindowSize;
			// Only a place and a size that fit the screen are restored; -1 means none is stored.
			if (location.X >= 0 && location.Y >= 0 && location.X <= screen.Width && location.Y <= screen.Height) {
				window.Location = location;
			}
			if (size.Width > 20 && size.Height > 20 && size.Width <= screen.Width && size.Height <= screen.Height) {
				window.Size = size;
			}
			if (Properties.Settings.Default.MainWindowSplitterPosition != -1) {
				window.outside_width = Properties.Settings.Default.MainWindowSplitterPosition;
			}
		}

		public static void save_window_position(EvneFen.NW window) {
			Properties.Settings.Default.MainWindowLocation = window.Location;
			Properties.Settings.Default.MainWindowSplitterPosition = window.outside_width;
			if (window.WindowState == FormWindowState.Normal) {
				Properties.Settings.Default.MainWindowSize = window.Size;
			}
			else {
				Properties.Settings.Default.MainWindowSize = window.RestoreBounds.Size;
			}
			Properties.Settings.Default.Save();
		}
	}
}
