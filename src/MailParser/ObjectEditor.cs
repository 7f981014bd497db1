using System.Drawing;
using System.Windows.Forms;
using EmailParser;

namespace MailParser
{
	/// <summary>
	/// The list of tabs the process-type chooser (ConfigurationFile) fills: each appended tab is
	/// one row of an ImagedCombobox, a ForceSave tab a header row that cannot be chosen. The
	/// selected tab is reported by its name.
	/// </summary>
	public class ObjectEditor : UserControl
	{
		public delegate void SelectionChangedEventHandler();

		public event SelectionChangedEventHandler SelectionChanged;

		public TabCollection Tabs;

		private ImagedCombobox tabsComboBox = new ImagedCombobox();

		/// <summary>
		/// Called by the host after its own designer code, before the tabs are appended.
		/// </summary>
		public void InitializeComponent()
		{
			this.SuspendLayout();
			this.tabsComboBox.Dock = DockStyle.Fill;
			this.tabsComboBox.Margin = new Padding(0);
			this.MinimumSize = this.tabsComboBox.MinimumSize;
			this.tabsComboBox.SelectionChanged += new ImagedCombobox.SelectionChangeHandler(this.OnSelectionChanged);
			this.Tabs = new TabCollection(this.tabsComboBox);
			this.Controls.Add(this.tabsComboBox);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Name of the selected tab, empty when none is; setting an empty name changes nothing.
		/// </summary>
		public string SelectedObjectType
		{
			get { return tabsComboBox.CodeOne; }
			set { tabsComboBox.CodeOne = value; }
		}

		public int SelectedTabIndex
		{
			get { return tabsComboBox.SelectedIndex; }
			set { tabsComboBox.SelectedIndex = value; }
		}

		private void OnSelectionChanged()
		{
			if (SelectionChanged != null)
				SelectionChanged();
		}

		public class ParamsBase
		{
			public string Name = "";
			public bool ForceSave;
			public Image Img;
		}

		public class TabCollection
		{
			private ImagedCombobox comboBox;

			internal TabCollection(ImagedCombobox comboBox)
			{
				this.comboBox = comboBox;
			}

			/// <summary>
			/// Adds the tab as the last row and returns its index.
			/// </summary>
			public int AppendTab(ParamsBase tab)
			{
				ImagedCombobox.ImageComboData row = new ImagedCombobox.ImageComboData();
				row.CommOne = tab.Name;
				row.IsHeader = tab.ForceSave;
				row.Image = tab.Img;
				row.Index = comboBox.Items.Count;
				comboBox.Items.Add(row);
				return row.Index;
			}
		}
	}
}
