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
	/// The main window's place, size and splitter in the user settings.
	/// </summary>
	public static class WindowPositionManager {
		public static void load_window_position(EvneFen.NW window) => EmailParser.UI.WindowHelper.RestoreWindowParameters(window);

		public static void save_window_position(EvneFen.NW window) => EmailParser.UI.WindowHelper.SaveWindowParameters(window);
	}
}
