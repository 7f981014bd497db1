namespace MailParser
{
	// Names the process-type chooser (ConfigurationFile) uses. The texts of the product are not
	// in the source: each name reads as itself.

	public static class ComponentNames
	{
		public const string TITLE_SEPARATOR = "TITLE_SEPARATOR";
		public const string TITLE_SEPARATOR_2 = "TITLE_SEPARATOR_2";
		public const string TITLE_SEPARATOR_3 = "TITLE_SEPARATOR_3";
		public const string TITLE_SEPARATOR_4 = "TITLE_SEPARATOR_4";
		public const string TITLE_SEPARATOR_5 = "TITLE_SEPARATOR_5";
		public const string CTRL_EDITOR1 = "editor";
		public const string CTRL_CONFIGURATION_FILE = "ConfigurationFile";
	}

	/// <summary>
	/// Tab names of the process types; SelectedObjectType maps each back to its class.
	/// </summary>
	public static class AutomatedProcessTypes
	{
		public const string EXCEL_FILES = "EXCEL_FILES";
		public const string EXCEL_READ = "EXCEL_READ";
		public const string EXCEL_FIND = "EXCEL_FIND";
		public const string EXCEL_UPDATE = "EXCEL_UPDATE";
		public const string EXCEL_DELETE = "EXCEL_DELETE";
		public const string SQL_SERVER = "SQL_SERVER";
		public const string MYSQL = "MYSQL";
		public const string ODBC = "ODBC";
		public const string SEND_EMAIL = "SEND_EMAIL";
		public const string DELETE_EMAIL = "DELETE_EMAIL";
		public const string FORWARD_EMAIL = "FORWARD_EMAIL";
		public const string SAVE_ATTACHMENT = "SAVE_ATTACHMENT";
		public const string SAVE_EMAIL = "SAVE_EMAIL";
		public const string TXT = "TXT";
		public const string BIFURCATOR = "BIFURCATOR";
		public const string REPEAT = "REPEAT";
		public const string STATIC_FIELD = "STATIC_FIELD";
		public const string RUN_PROGRAM = "RUN_PROGRAM";
		public const string SHELL_CMD = "SHELL_CMD";
		public const string SCRIPT = "SCRIPT";
	}

	/// <summary>
	/// Key names of the chooser's images, in the order of its image list.
	/// </summary>
	public static class PluginImages
	{
		public const string PLUGIN_DEFAULT = "PLUGIN_DEFAULT";
		public const string PLUGIN_INBOX = "PLUGIN_INBOX";
		public const string PLUGIN_OUTBOX = "PLUGIN_OUTBOX";
		public const string PLUGIN_SENTBOX = "PLUGIN_SENTBOX";
		public const string PLUGIN_TRASHBIN = "PLUGIN_TRASHBIN";
		public const string PLUGIN_DRAFTS = "PLUGIN_DRAFTS";
		public const string PLUGIN_FLAGS = "PLUGIN_FLAGS";
		public const string PLUGIN_ADDRESS_BOOK = "PLUGIN_ADDRESS_BOOK";
		public const string PLUGIN_CALENDAR = "PLUGIN_CALENDAR";
		public const string PLUGIN_TASK_BOX = "PLUGIN_TASK_BOX";
		public const string PLUGIN_NOTE_BOX = "PLUGIN_NOTE_BOX";
		public const string PLUGIN_JOURNAL_BOX = "PLUGIN_JOURNAL_BOX";
		public const string PLUGIN_IMAGE_12 = "PLUGIN_IMAGE_12";
		public const string PLUGIN_IMAGE_13 = "PLUGIN_IMAGE_13";
		public const string PLUGIN_IMAGE_14 = "PLUGIN_IMAGE_14";
	}

	public static class ResourceKeys
	{
		public const string IMGL_IMAGELIST1 = "listImages.ImageStream";
	}
}
