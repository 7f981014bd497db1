using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using EmailParser.Logic.EmailSources;

namespace A
{
  public class EmailSourceSettings : Form
  {
    private string lastSourceType = "";
    private List<EmailFilter> emailFilters = null;
    public EmailSourceBase Y = null;
    private IContainer components = null;
    private Button okButton;
    private Button cancelButton;
    private ComboBox sourceTypeComboBox;
    private TabControl tabControl;
    private TabPage configTabPage;
    private TabPage filtersTabPage;
    private LinkLabel infoLinkLabel;
    private ContextMenuStrip numberContextMenu;
    private ToolStripMenuItem menuItem0;
    private ToolStripMenuItem menuItem1;
    private ToolStripMenuItem menuItem2;
    private Button editFilterButton;
    private Button createFilterButton;
    private Button deleteFilterButton;
    private DataGridView filtersGrid;
    private ContextMenuStrip filtersContextMenu;
    private ToolStripMenuItem editMenuItem;
    private ToolStripMenuItem deleteMenuItem;
    private ToolStripMenuItem menuItem3;
    private VY popSettings = null;
    private EmailSourceOutlookControl outlookSettings = null;
    private GY imapSettings = null;
    private TY folderSettings = null;
    private Button sendTestButton;
    private Label serverHintLabel;
    private DateTimePicker ignoreOlderThanPicker;
    private CheckBox ignoreOlderThanCheckBox;
    private Label hostLabel;
    private Label messagesLabel;
    private ComboBox processOrderComboBox;
    private Label processLabel;
    private Label sourceIdLabel;
    private Label descriptionLabel;
    private Label emailsToProcessHintLabel;
    private NumericUpDown emailsToProcessUpDown;
    private Label emailsToProcessLabel;
    private Label backupFolderLabel;
    private TextBox attachmentFilterTextBox;
    private CheckBox attachmentFilterCheckBox;
    private FlowLayoutPanel buttonsPanel;
    private TableLayoutPanel mainLayout;
    private TableLayoutPanel filtersLayout;
    private FlowLayoutPanel filterButtonsPanel;
    private TableLayoutPanel configLayout;
    private FlowLayoutPanel sourceTypePanel;
    private Label sourceTypeLabel;
    private TableLayoutPanel advancedLayout;
    private CheckBox includeAttachmentTextCheckBox;
    private FlowLayoutPanel emailsToProcessPanel;
    private FlowLayoutPanel processOrderPanel;
    private FlowLayoutPanel ignoreOlderThanPanel;
    private FlowLayoutPanel attachmentFilterPanel;
    private FlowLayoutPanel advancedHeaderPanel;
    private Label advancedHeaderLabel;
    private DataGridViewTextBoxColumn idColumn;
    private DataGridViewImageColumn iconColumn;
    private DataGridViewTextBoxColumn nameColumn;
    private DataGridViewTextBoxColumn conditionColumn;

    /// <summary>
    /// Loads an existing source into the dialog. Each settings panel is filled before
    /// SelectSourceType runs. Setting the combo text raises SelectedIndexChanged, and because
    /// lastSourceType is still empty the handler runs in full, shows the matching panel and passes
    /// it null as the previous settings.
    /// </summary>
    public EmailSourceSettings(EmailSourceBase emailSource)
    {
      InitializeComponent();

      // This is the caller's list itself, not a copy, so filters added, edited or deleted here
      // change the source's list even when the dialog is cancelled.
      this.emailFilters = emailSource.email_filters;

      // The test is on the exact type, so a subclass matches none of these branches. The combo
      // then stays unselected, and OK or Send Test only flag sourceTypeLabel.
      if (emailSource.GetType() == typeof(EmailSourcePOP))
      {
        this.popSettings.Visible = true;
        this.popSettings.O(emailSource as EmailSourcePOP);
        SelectSourceType(typeof(EmailSourcePOP));
      }
      else if (emailSource.GetType() == typeof(EmailSourceIMAP))
      {
        this.imapSettings.Visible = true;
        this.imapSettings.KW(emailSource as EmailSourceIMAP);
        SelectSourceType(typeof(EmailSourceIMAP));

      }
      else if (emailSource.GetType() == typeof(EmailSourceOutlookFolder))
      {
        this.outlookSettings.Visible = true;
        this.outlookSettings.L(emailSource as EmailSourceOutlookFolder);
        SelectSourceType(typeof(EmailSourceOutlookFolder));

      }
      else if (emailSource.GetType() == typeof(EmailSourceFileSystemFolder))
      {
        this.folderSettings.Visible = true;
        this.folderSettings.C(emailSource as EmailSourceFileSystemFolder);
        SelectSourceType(typeof(EmailSourceFileSystemFolder));

      }


      this.ignoreOlderThanCheckBox.Checked = emailSource.ignore_emails_older_than_is_enabled;
      // MinValue marks a date that was never set. The picker then starts at one day before now
      // rather than a date the control may not accept.
      if (emailSource.ignore_emails_older_than == DateTime.MinValue)
      {
        this.ignoreOlderThanPicker.Value = DateTime.Now.AddDays(-1);
      }
      else
      {
        this.ignoreOlderThanPicker.Value = emailSource.ignore_emails_older_than;
      }

      // NumericUpDown rejects values outside its Minimum and Maximum (1 to 999) with
      // ArgumentOutOfRangeException, so a stored count of 0 or 1000 stops the constructor here.
      this.emailsToProcessUpDown.Value = Convert.ToDecimal(emailSource.process_up_to_n_emails_each_time);

      // Index 1 is "Newest emails first" and index 0 is "Older emails first". BuildEmailSource
      // reads the index back with the same mapping.
      if (emailSource.process_newer_messages_first == true)
      {
        this.processOrderComboBox.SelectedIndex = 1;
      }
      else
      {
        this.processOrderComboBox.SelectedIndex = 0;
      }

      this.includeAttachmentTextCheckBox.Checked = emailSource.add_attachment_content_to_body;
      this.attachmentFilterCheckBox.Checked = emailSource.add_attachment_content_file_filter_enabled;
      this.attachmentFilterTextBox.Text = emailSource.add_attachment_content_file_filter;
      // The id travels in a hidden label. BuildEmailSource, the filter list and filter creation
      // all parse it back with Convert.ToInt32.
      this.sourceIdLabel.Text = emailSource.id.ToString();

      // This must come after sourceIdLabel is set, because the grid shows only filters whose
      // source id matches that label.
      W_load_emails_filters();

    }

    private void RY_Load(object sender, EventArgs e)
    {

    }

    /// <summary>
    /// Matching is by the display strings, which must equal the combo items exactly. Assigning Text
    /// is what selects the item and triggers the change handler.
    /// </summary>
    private void SelectSourceType(Type sourceType)
    {
      foreach (var item in this.sourceTypeComboBox.Items)
      {
        if (item.ToString() == "POP3")
        {
          if (sourceType == typeof(EmailSourcePOP))
          {
            this.sourceTypeComboBox.Text = item.ToString();
          }
        }

        if (item.ToString() == "IMAP")
        {
          if (sourceType == typeof(EmailSourceIMAP))
          {
            this.sourceTypeComboBox.Text = item.ToString();
          }
        }

        if (item.ToString() == "Outlook Folder")
        {
          if (sourceType == typeof(EmailSourceOutlookFolder))
          {
            this.sourceTypeComboBox.Text = item.ToString();
          }
        }

        if (item.ToString() == "File System Folder")
        {
          if (sourceType == typeof(EmailSourceFileSystemFolder))
          {
            this.sourceTypeComboBox.Text = item.ToString();
          }
        }
      }
    }

    /// <summary>
    /// A null selection and any unmatched text both map to EmailSourceEmpty.
    /// </summary>
    private Type GetChosenSourceType()
    {
      if (this.sourceTypeComboBox.SelectedItem == null)
      {
        return typeof(EmailSourceEmpty);
      }

      if (this.sourceTypeComboBox.SelectedItem.ToString() == "POP3")
      {
        return typeof(EmailSourcePOP);
      }

      if (this.sourceTypeComboBox.SelectedItem.ToString() == "IMAP")
      {
        return typeof(EmailSourceIMAP);
      }

      if (this.sourceTypeComboBox.SelectedItem.ToString() == "Outlook Folder")
      {
        return typeof(EmailSourceOutlookFolder);
      }

      if (this.sourceTypeComboBox.SelectedItem.ToString() == "File System Folder")
      {
        return typeof(EmailSourceFileSystemFolder);
      }

      return typeof(EmailSourceEmpty);
    }

    /// <summary>
    /// Reads every control back into a new source object, stores it in Y and returns it. The source
    /// type comes from the combo box, so an unselected or unknown type gives an EmailSourceEmpty
    /// that still carries the shared settings.
    /// </summary>
    private EmailSourceBase BuildEmailSource()
    {
      Type sourceType = GetChosenSourceType();

      if (sourceType == typeof(EmailSourcePOP))
      {
        this.Y = this.popSettings.A();
      }
      else if (sourceType == typeof(EmailSourceIMAP))
      {
        this.Y = this.imapSettings.BW();
      }
      else if (sourceType == typeof(EmailSourceOutlookFolder))
      {
        this.Y = this.outlookSettings.O();
      }
      else if (sourceType == typeof(EmailSourceFileSystemFolder))
      {
        this.Y = this.folderSettings.M();
      }
      else
      {
        this.Y = new EmailSourceEmpty();
      }

      this.Y.process_up_to_n_emails_each_time = Convert.ToInt32(this.emailsToProcessUpDown.Value);

      if (this.processOrderComboBox.SelectedIndex == 1)
      {
        this.Y.process_newer_messages_first = true;
      }
      else
      {
        this.Y.process_newer_messages_first = false;
      }

      // The same list instance is handed on, so the built source and this dialog share filters.
      this.Y.email_filters = this.emailFilters;
      this.Y.ignore_emails_older_than_is_enabled = this.ignoreOlderThanCheckBox.Checked;
      this.Y.ignore_emails_older_than = this.ignoreOlderThanPicker.Value;
      this.Y.add_attachment_content_to_body = this.includeAttachmentTextCheckBox.Checked;
      this.Y.add_attachment_content_file_filter_enabled = this.attachmentFilterCheckBox.Checked;
      this.Y.add_attachment_content_file_filter = this.attachmentFilterTextBox.Text;
      // Throws FormatException if the hidden label still holds its designer text "X".
      this.Y.id = Convert.ToInt32(this.sourceIdLabel.Text);


      return this.Y;
    }

    /// <summary>
    /// With no type chosen, only the type label is returned. Otherwise the chosen panel alone
    /// decides what is invalid.
    /// </summary>
    private List<Control> GetInvalidControls()
    {
      List<Control> invalidControls = new List<Control>();

      if (this.sourceTypeComboBox.SelectedItem == null)
      {
        invalidControls.Add(this.sourceTypeLabel);
        return invalidControls;
      }

      Type typeofthechosenemailsource = GetChosenSourceType();

      if (typeofthechosenemailsource == typeof(EmailSourcePOP))
      {
        return this.popSettings.YW();
      }
      else if (typeofthechosenemailsource == typeof(EmailSourceIMAP))
      {
        return this.imapSettings.PW();
      }
      else if (typeofthechosenemailsource == typeof(EmailSourceOutlookFolder))
      {
        return this.outlookSettings.A();
      }
      else if (typeofthechosenemailsource == typeof(EmailSourceFileSystemFolder))
      {
        return this.folderSettings.R();
      }

      return invalidControls;
    }


    private void okButton_Click(object sender, EventArgs e)
    {
      List<Control> invalidControls = GetInvalidControls();

      if (invalidControls.Count > 0)
      {
        foreach (Control control in invalidControls)
        {
          string message = "";

          if (control.Text != null)
          {
            message = control.Text;

          }

          // Each invalid control is highlighted with its own text as the message, or an empty
          // message when Text is null.
          Blinker.Blink(control, 5, 250, Color.FromArgb(243, 132, 132), message);

          // The invalid controls all live on the config tab, so it is brought to the front to make
          // the highlight visible.
          this.tabControl.SelectedTab = this.configTabPage;
        }
      }
      else
      {
        // Y is set here and also inside BuildEmailSource; callers read it after DialogResult.OK.
        this.Y = this.BuildEmailSource();
        this.DialogResult = System.Windows.Forms.DialogResult.OK;
        this.Close();
      }




    }

    private void cancelButton_Click(object sender, EventArgs e)
    {
      this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.Close();
    }

    private void sourceTypeComboBox_SelectedIndexChanged(object sender, EventArgs e)
    {
      // This skips the rebuild when the same type is chosen again, which happens when the
      // constructor sets Text to a value that is already selected.
      if (this.sourceTypeComboBox.Text == this.lastSourceType)
      {
        return;
      }
      this.popSettings.Visible = false;
      this.imapSettings.Visible = false;
      this.outlookSettings.Visible = false;
      this.folderSettings.Visible = false;

      if (this.sourceTypeComboBox.SelectedItem == null)
      {
        return;
      }

      // lastSourceType still names the panel that was shown before. Its values are read as strings
      // and passed to the newly chosen panel, so shared fields carry over when switching types.
      string[] previousSettings = null;

      if (this.lastSourceType == "IMAP")
      {
        previousSettings = this.imapSettings.SW();
      }
      else if (this.lastSourceType == "POP3")
      {
        previousSettings = this.popSettings.UW();
      }
      else if (this.lastSourceType == "Outlook Folder")
      {
        previousSettings = this.outlookSettings.I();
      }
      else if (this.lastSourceType == "File System Folder")
      {
        previousSettings = this.folderSettings.Z();
      }

      // POP3 disables the date cutoff and the processing order and greys their labels. The other
      // types turn them back on.
      if (this.sourceTypeComboBox.Text == "POP3")
      {
        this.okButton.Enabled = true;
        this.ignoreOlderThanCheckBox.Enabled = false;
        this.ignoreOlderThanPicker.Enabled = false;
        this.hostLabel.Visible = true;
        this.processOrderComboBox.Enabled = false;
        this.messagesLabel.ForeColor = SystemColors.GrayText;
        this.processLabel.ForeColor = SystemColors.GrayText;

        this.advancedLayout.Visible = true;
        this.advancedHeaderPanel.Visible = true;
        this.sendTestButton.Visible = true;

        this.popSettings.WW(previousSettings);

        this.popSettings.Visible = true;




        this.descriptionLabel.Text = "Checking email using POP3 protocol";
        this.hostLabel.Text = "";
        this.serverHintLabel.Text = "The domain name of the pop server. Something like pop.gmail.com";
        this.emailsToProcessLabel.Text = "Emails to Process";

      }
      else if (this.sourceTypeComboBox.Text == "IMAP")
      {
        this.okButton.Enabled = true;
        this.ignoreOlderThanCheckBox.Enabled = true;
        this.ignoreOlderThanPicker.Enabled = true;
        this.hostLabel.Visible = false;
        this.processOrderComboBox.Enabled = true;
        this.messagesLabel.ForeColor = SystemColors.ControlText;
        this.processLabel.ForeColor = SystemColors.ControlText;
        this.advancedLayout.Visible = true;
        this.advancedHeaderPanel.Visible = true;
        this.sendTestButton.Visible = true;
        this.imapSettings.Visible = true;
        this.imapSettings.DW(previousSettings);

        this.descriptionLabel.Text = "Checking email using IMAP protocol";
        this.hostLabel.Text = "";
        this.serverHintLabel.Text = "Imap Domain. Something like imap.gmail.com";
        this.emailsToProcessLabel.Text = "Emails to Process";

      }
      else if (this.sourceTypeComboBox.Text == "Outlook Folder")
      {
        this.okButton.Enabled = true;
        this.ignoreOlderThanCheckBox.Enabled = true;
        this.ignoreOlderThanPicker.Enabled = true;
        this.hostLabel.Visible = false;
        this.processOrderComboBox.Enabled = true;
        this.messagesLabel.ForeColor = SystemColors.ControlText;
        this.processLabel.ForeColor = SystemColors.ControlText;
        this.advancedLayout.Visible = true;
        this.advancedHeaderPanel.Visible = true;
        this.sendTestButton.Visible = true;
        this.outlookSettings.UW(previousSettings);

        this.outlookSettings.Visible = true;

        this.descriptionLabel.Text = "Checking email in Outook";
        this.hostLabel.Text = "";
        this.serverHintLabel.Text = "Insert the outlook folder name that will be checked. More than one outlook folder (separated by commas) can be inserted.";
        this.emailsToProcessLabel.Text = "Default is 110.";
      }
      else if (this.sourceTypeComboBox.Text == "File System Folder")
      {
        this.okButton.Enabled = true;
        this.ignoreOlderThanCheckBox.Enabled = true;
        this.ignoreOlderThanPicker.Enabled = true;
        this.hostLabel.Visible = true;
        this.processOrderComboBox.Enabled = true;
        this.messagesLabel.ForeColor = SystemColors.ControlText;
        this.processLabel.ForeColor = SystemColors.ControlText;
        this.sendTestButton.Visible = true;

        this.advancedLayout.Visible = true;
        this.advancedHeaderPanel.Visible = true;
        this.folderSettings.N(previousSettings);

        this.folderSettings.Visible = true;

        this.descriptionLabel.Text = "Checking email contained in email files (.eml) stored in a folder in your computer.";
        this.hostLabel.Text = "Email host";
        this.serverHintLabel.Text = "Insert the path to the folder that contains eml files that will be processed.";
        this.emailsToProcessLabel.Text = "Default is 110.";
      }

      // This is updated only after the previous panel's values were read above. Moving it earlier
      // would make the handler read from the wrong panel.
      this.lastSourceType = this.sourceTypeComboBox.SelectedItem.ToString();

      var focused = this.configTabPage.Focus();

    }

    private void infoLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      System.Diagnostics.Process.Start("http://docs.example/Email-Scout-Customer-Guide.pdf");
    }

    /// <summary>
    /// Uses the same validation as OK but leaves the tab alone. The test runs on a freshly built
    /// source and does not close this dialog.
    /// </summary>
    private void sendTestButton_Click(object sender, EventArgs e)
    {
      List<Control> invalidControls = GetInvalidControls();

      if (invalidControls.Count > 0)
      {
        foreach (Control control in invalidControls)
        {
          string message = "";

          if (control.Text != null)
          {
            message = control.Text;

          }

          Blinker.Blink(control, 5, 250, Color.FromArgb(243, 132, 132), message);
        }
      }
      else
      {
        using (TestWindow testForm = new TestWindow(this.BuildEmailSource()))
        {
          DialogResult result = testForm.ShowDialog(this);
        }
      }
    }

    /// <summary>
    /// The new filter is tied to this source's id. The default name takes the first free number:
    /// with "Default Filter 1" and "Default Filter 2" present, it picks "Default Filter 3".
    /// </summary>
    private void createFilterButton_Click(object sender, EventArgs e)
    {
      int sourceId = Convert.ToInt32(this.sourceIdLabel.Text);
      EmailFilter newFilter = new EmailFilter();
      newFilter.filters_email_from_the_email_source_id = sourceId;
      List<int> ids = new List<int>();
      ids.Add(sourceId);
      newFilter.id = VS.SW(ids);
      int counter = 1;

      string filterName;
      EmailFilter existingFilter;

      do
      {
        filterName = "Default Filter " + counter.ToString();
        counter = counter + 1;
        // filterName was fixed before counter was incremented, so the name checked is the one that
        // will be used.
        existingFilter = this.emailFilters.Find(filter => filter.name == filterName);
      } while (existingFilter != null);

      newFilter.name = filterName;

      // The filter editor is given the current, unsaved state of the form, not the source the
      // dialog was opened with.
      EmailSourceBase emailSource = this.BuildEmailSource();
      using (EmailFilterSettings filterEditor = new EmailFilterSettings(newFilter, emailSource))
      {
        DialogResult result = filterEditor.ShowDialog(this);

        if (filterEditor.DialogResult == DialogResult.OK)
        {
          // The editor's result U is stored, not newFilter itself.
          this.emailFilters.Add(filterEditor.U);
          KV.Y(this);
          W_load_emails_filters();
        }
      }
    }

    /// <summary>
    /// Rebuilds the grid from scratch. Column 0 is the hidden id that edit and delete read, and one
    /// Bitmap instance is shared by every row.
    /// </summary>
    private void W_load_emails_filters()
    {
      int sourceId;
      Image filterImage;

      this.filtersGrid.Rows.Clear();
      this.filtersGrid.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
      this.filtersGrid.Columns[0].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
      this.filtersGrid.Columns[1].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
      this.filtersGrid.Columns[2].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
      this.filtersGrid.Columns[3].DefaultCellStyle.WrapMode = DataGridViewTriState.True;

      filterImage = new Bitmap(NB.email_filter);

      sourceId = Convert.ToInt32(this.sourceIdLabel.Text);

      //Search for the email filters that are associated with this email source
      foreach (EmailFilter filter in this.emailFilters.FindAll(item => item.filters_email_from_the_email_source_id == sourceId))
      {
        DataGridViewRow row = new DataGridViewRow();

        DataGridViewCell idCell = new DataGridViewTextBoxCell();
        DataGridViewCell imageCell = new DataGridViewImageCell();
        DataGridViewCell nameCell = new DataGridViewTextBoxCell();
        DataGridViewCell conditionCell = new DataGridViewTextBoxCell();

        row.Cells.Add(idCell);
        row.Cells.Add(imageCell);
        row.Cells.Add(nameCell);
        row.Cells.Add(conditionCell);

        row.Cells[0].Value = filter.id.ToString();
        row.Cells[1].Value = filterImage;
        row.Cells[2].Value = filter.name;
        row.Cells[3].Value = filter.W();

        this.filtersGrid.Rows.Add(row);
      }
    }

    /// <summary>
    /// Sender and args are not used by the button handlers, so nulls are passed.
    /// </summary>
    private void editMenuItem_Click(object sender, EventArgs e)
    {
      editFilterButton_Click(null, null);

    }

    private void deleteMenuItem_Click(object sender, EventArgs e)
    {
      this.deleteFilterButton_Click(null, null);
    }

    /// <summary>
    /// Only the first selected row is used. A missing or non-numeric id in the hidden column, or an
    /// id no longer in the list, ends the method without doing anything.
    /// </summary>
    private void editFilterButton_Click(object sender, EventArgs e)
    {
      int filterId, filterIndex = 0;

      //Check if any row are selected
      if (this.filtersGrid.SelectedRows.Count < 1) return;

      //Get the selected email filter id
      try
      {
        filterId = Convert.ToInt32(this.filtersGrid.SelectedRows[0].Cells[0].Value.ToString());
      }
      catch
      {
        return;
      }


      //Get index of the select email filter
      filterIndex = this.emailFilters.FindIndex(filter => filter.id == filterId);

      if (filterIndex == -1)
      {
        return;
      }

      //Open the editor for the selected email filter
      EmailSourceBase emailSource = this.BuildEmailSource();
      using (EmailFilterSettings filterEditor = new EmailFilterSettings(this.emailFilters[filterIndex], emailSource))
      {
        DialogResult result = filterEditor.ShowDialog(this);

        if (filterEditor.DialogResult == DialogResult.OK)
        {
          int replaceIndex = 0;

          // The edited filter keeps the original id, so the grid rows and later lookups still find
          // it.
          filterEditor.U.id = this.emailFilters[filterIndex].id;

          //Get the index of the email filter that is about to be replaced
          replaceIndex = this.emailFilters.IndexOf(this.emailFilters[filterIndex]);
          this.emailFilters.RemoveAt(replaceIndex);
          this.emailFilters.Insert(replaceIndex, filterEditor.U);
          W_load_emails_filters();
        }
      }

    }

    /// <summary>
    /// Removes the first filter whose id matches the selected row.
    /// </summary>
    private void deleteFilterButton_Click(object sender, EventArgs e)
    {
      int filterId, filterIndex = 0;

      //Check if any row are selected
      if (this.filtersGrid.SelectedRows.Count < 1) return;

      //Get the selected email filter id
      try
      {
        filterId = Convert.ToInt32(this.filtersGrid.SelectedRows[0].Cells[0].Value.ToString());
      }
      catch
      {
        return;
      }


      //Get index of the select email filter
      filterIndex = this.emailFilters.FindIndex(filter => filter.id == filterId);

      if (filterIndex == -1)
      {
        return;
      }


      //Remove the filter from the email source
      bool removed = this.emailFilters.Remove(this.emailFilters[filterIndex]);


      VS.FW();
      W_load_emails_filters();

    }

    private void filtersGrid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
    {
      this.editFilterButton_Click(null, null);
    }

    private void RY_FormClosing(object sender, FormClosingEventArgs e)
    {

    }

    private void ignoreOlderThanCheckBox_CheckedChanged(object sender, EventArgs e)
    {
      if (this.ignoreOlderThanCheckBox.Checked == true)
      {
        this.ignoreOlderThanPicker.Enabled = true;
        return;

      }
      else
      {
        this.ignoreOlderThanPicker.Enabled = false;
        return;
      }

    }

    /// <summary>
    /// Send Test is shown only while the config tab (index 0) is selected.
    /// </summary>
    private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (this.tabControl.SelectedIndex != 0)
      {
        this.sendTestButton.Visible = false;
      }
      else
      {
        this.sendTestButton.Visible = true;
      }
    }

    /// <summary>
    /// The file-name filter only matters when attachment text is included, so its checkbox follows
    /// this one.
    /// </summary>
    private void includeAttachmentTextCheckBox_CheckedChanged(object sender, EventArgs e)
    {
      this.attachmentFilterCheckBox.Enabled = this.includeAttachmentTextCheckBox.Checked;
    }

    private void attachmentFilterCheckBox_CheckedChanged(object sender, EventArgs e)
    {
      this.attachmentFilterTextBox.Enabled = this.attachmentFilterCheckBox.Checked;
    }

    private void advancedLayout_Paint(object sender, PaintEventArgs e)
    {

    }

    private void configLayout_Paint(object sender, PaintEventArgs e)
    {
      
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        if (this.components != null)
        {
          this.components.Dispose();
        }
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();
      DataGridViewCellStyle cellStyle = new DataGridViewCellStyle();
      DataGridViewCellStyle rowHeaderStyle = new DataGridViewCellStyle();
      DataGridViewCellStyle nameCellStyle = new DataGridViewCellStyle();
      DataGridViewCellStyle conditionCellStyle = new DataGridViewCellStyle();
      this.cancelButton = new System.Windows.Forms.Button();
      this.okButton = new System.Windows.Forms.Button();
      this.sourceTypeComboBox = new System.Windows.Forms.ComboBox();
      this.tabControl = new System.Windows.Forms.TabControl();
      this.configTabPage = new System.Windows.Forms.TabPage();
      this.configLayout = new System.Windows.Forms.TableLayoutPanel();
      this.sourceTypePanel = new System.Windows.Forms.FlowLayoutPanel();
      this.sourceTypeLabel = new System.Windows.Forms.Label();
      this.folderSettings = new TY();
      this.popSettings = new VY();
      this.imapSettings = new GY();
      this.outlookSettings = new EmailSourceOutlookControl();
      this.advancedHeaderPanel = new System.Windows.Forms.FlowLayoutPanel();
      this.advancedHeaderLabel = new System.Windows.Forms.Label();
      this.advancedLayout = new System.Windows.Forms.TableLayoutPanel();
      this.hostLabel = new System.Windows.Forms.Label();
      this.emailsToProcessPanel = new System.Windows.Forms.FlowLayoutPanel();
      this.emailsToProcessLabel = new System.Windows.Forms.Label();
      this.emailsToProcessUpDown = new System.Windows.Forms.NumericUpDown();
      this.emailsToProcessHintLabel = new System.Windows.Forms.Label();
      this.processOrderPanel = new System.Windows.Forms.FlowLayoutPanel();
      this.processLabel = new System.Windows.Forms.Label();
      this.processOrderComboBox = new System.Windows.Forms.ComboBox();
      this.messagesLabel = new System.Windows.Forms.Label();
      this.descriptionLabel = new System.Windows.Forms.Label();
      this.ignoreOlderThanPanel = new System.Windows.Forms.FlowLayoutPanel();
      this.ignoreOlderThanCheckBox = new System.Windows.Forms.CheckBox();
      this.ignoreOlderThanPicker = new System.Windows.Forms.DateTimePicker();
      this.serverHintLabel = new System.Windows.Forms.Label();
      this.includeAttachmentTextCheckBox = new System.Windows.Forms.CheckBox();
      this.attachmentFilterPanel = new System.Windows.Forms.FlowLayoutPanel();
      this.attachmentFilterCheckBox = new System.Windows.Forms.CheckBox();
      this.attachmentFilterTextBox = new System.Windows.Forms.TextBox();
      this.backupFolderLabel = new System.Windows.Forms.Label();
      this.sourceIdLabel = new System.Windows.Forms.Label();
      this.filtersTabPage = new System.Windows.Forms.TabPage();
      this.filtersLayout = new System.Windows.Forms.TableLayoutPanel();
      this.filtersGrid = new System.Windows.Forms.DataGridView();
      this.filtersContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.editMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.deleteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.filterButtonsPanel = new System.Windows.Forms.FlowLayoutPanel();
      this.createFilterButton = new System.Windows.Forms.Button();
      this.editFilterButton = new System.Windows.Forms.Button();
      this.deleteFilterButton = new System.Windows.Forms.Button();
      this.sendTestButton = new System.Windows.Forms.Button();
      this.numberContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.menuItem0 = new System.Windows.Forms.ToolStripMenuItem();
      this.menuItem1 = new System.Windows.Forms.ToolStripMenuItem();
      this.menuItem2 = new System.Windows.Forms.ToolStripMenuItem();
      this.menuItem3 = new System.Windows.Forms.ToolStripMenuItem();
      this.infoLinkLabel = new System.Windows.Forms.LinkLabel();
      this.buttonsPanel = new System.Windows.Forms.FlowLayoutPanel();
      this.mainLayout = new System.Windows.Forms.TableLayoutPanel();
      this.idColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.iconColumn = new System.Windows.Forms.DataGridViewImageColumn();
      this.nameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.conditionColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.tabControl.SuspendLayout();
      this.configTabPage.SuspendLayout();
      this.configLayout.SuspendLayout();
      this.sourceTypePanel.SuspendLayout();
      this.advancedHeaderPanel.SuspendLayout();
      this.advancedLayout.SuspendLayout();
      this.emailsToProcessPanel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.emailsToProcessUpDown)).BeginInit();
      this.processOrderPanel.SuspendLayout();
      this.ignoreOlderThanPanel.SuspendLayout();
      this.attachmentFilterPanel.SuspendLayout();
      this.filtersTabPage.SuspendLayout();
      this.filtersLayout.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.filtersGrid)).BeginInit();
      this.filtersContextMenu.SuspendLayout();
      this.filterButtonsPanel.SuspendLayout();
      this.numberContextMenu.SuspendLayout();
      this.buttonsPanel.SuspendLayout();
      this.mainLayout.SuspendLayout();
      this.SuspendLayout();
      // 
      // cancelButton
      // 
      this.cancelButton.AutoSize = true;
      this.cancelButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.cancelButton.Location = new System.Drawing.Point(649, 6);
      this.cancelButton.Margin = new System.Windows.Forms.Padding(6);
      this.cancelButton.Name = "cancelButton";
      this.cancelButton.Padding = new System.Windows.Forms.Padding(10);
      this.cancelButton.Size = new System.Drawing.Size(109, 55);
      this.cancelButton.TabIndex = 12;
      this.cancelButton.Text = "Cancel";
      this.cancelButton.UseVisualStyleBackColor = true;
      this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
      // 
      // okButton
      // 
      this.okButton.AutoSize = true;
      this.okButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.okButton.Location = new System.Drawing.Point(770, 6);
      this.okButton.Margin = new System.Windows.Forms.Padding(6);
      this.okButton.Name = "okButton";
      this.okButton.Padding = new System.Windows.Forms.Padding(10);
      this.okButton.Size = new System.Drawing.Size(69, 55);
      this.okButton.TabIndex = 11;
      this.okButton.Text = "OK";
      this.okButton.UseVisualStyleBackColor = true;
      this.okButton.Click += new System.EventHandler(this.okButton_Click);
      // 
      // sourceTypeComboBox
      // 
      this.sourceTypeComboBox.Anchor = System.Windows.Forms.AnchorStyles.Top;
      this.sourceTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.sourceTypeComboBox.FormattingEnabled = true;
      this.sourceTypeComboBox.Items.AddRange(new object[] {
            "POP3",
            "IMAP",
            "Outlook Folder",
            "File System Folder"});
      this.sourceTypeComboBox.Location = new System.Drawing.Point(201, 6);
      this.sourceTypeComboBox.Margin = new System.Windows.Forms.Padding(6);
      this.sourceTypeComboBox.Name = "sourceTypeComboBox";
      this.sourceTypeComboBox.Size = new System.Drawing.Size(400, 33);
      this.sourceTypeComboBox.TabIndex = 1;
      this.sourceTypeComboBox.SelectedIndexChanged += new System.EventHandler(this.sourceTypeComboBox_SelectedIndexChanged);
      // 
      // tabControl
      // 
      this.tabControl.Controls.Add(this.configTabPage);
      this.tabControl.Controls.Add(this.filtersTabPage);
      this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tabControl.Location = new System.Drawing.Point(6, 90);
      this.tabControl.Margin = new System.Windows.Forms.Padding(6);
      this.tabControl.Name = "tabControl";
      this.tabControl.SelectedIndex = 0;
      this.tabControl.Size = new System.Drawing.Size(839, 852);
      this.tabControl.TabIndex = 31;
      this.tabControl.SelectedIndexChanged += new System.EventHandler(this.tabControl_SelectedIndexChanged);
      // 
      // configTabPage
      // 
      this.configTabPage.AutoScroll = true;
      this.configTabPage.Controls.Add(this.configLayout);
      this.configTabPage.Location = new System.Drawing.Point(8, 39);
      this.configTabPage.Margin = new System.Windows.Forms.Padding(0);
      this.configTabPage.Name = "configTabPage";
      this.configTabPage.Size = new System.Drawing.Size(823, 805);
      this.configTabPage.TabIndex = 0;
      this.configTabPage.Text = "Email Source Config";
      this.configTabPage.UseVisualStyleBackColor = true;
      // 
      // configLayout
      // 
      this.configLayout.AutoScroll = true;
      this.configLayout.AutoSize = true;
      this.configLayout.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.configLayout.ColumnCount = 1;
      this.configLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.configLayout.Controls.Add(this.sourceTypePanel, 0, 1);
      this.configLayout.Controls.Add(this.folderSettings, 0, 2);
      this.configLayout.Controls.Add(this.popSettings, 0, 3);
      this.configLayout.Controls.Add(this.imapSettings, 0, 4);
      this.configLayout.Controls.Add(this.outlookSettings, 0, 5);
      this.configLayout.Controls.Add(this.advancedHeaderPanel, 0, 6);
      this.configLayout.Controls.Add(this.advancedLayout, 0, 8);
      this.configLayout.Dock = System.Windows.Forms.DockStyle.Fill;
      this.configLayout.Location = new System.Drawing.Point(0, 0);
      this.configLayout.Margin = new System.Windows.Forms.Padding(0);
      this.configLayout.Name = "configLayout";
      this.configLayout.Padding = new System.Windows.Forms.Padding(10);
      this.configLayout.RowCount = 10;
      this.configLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.configLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.configLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.configLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.configLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.configLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.configLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.configLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.configLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.configLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.configLayout.Size = new System.Drawing.Size(823, 805);
      this.configLayout.TabIndex = 85;
      this.configLayout.Paint += new System.Windows.Forms.PaintEventHandler(this.configLayout_Paint);
      // 
      // sourceTypePanel
      // 
      this.sourceTypePanel.AutoSize = true;
      this.sourceTypePanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.sourceTypePanel.BackColor = System.Drawing.Color.WhiteSmoke;
      this.sourceTypePanel.Controls.Add(this.sourceTypeLabel);
      this.sourceTypePanel.Controls.Add(this.sourceTypeComboBox);
      this.sourceTypePanel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.sourceTypePanel.Location = new System.Drawing.Point(13, 30);
      this.sourceTypePanel.Margin = new System.Windows.Forms.Padding(3, 20, 3, 20);
      this.sourceTypePanel.Name = "sourceTypePanel";
      this.sourceTypePanel.Size = new System.Drawing.Size(763, 45);
      this.sourceTypePanel.TabIndex = 84;
      // 
      // sourceTypeLabel
      // 
      this.sourceTypeLabel.AutoSize = true;
      this.sourceTypeLabel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.sourceTypeLabel.Location = new System.Drawing.Point(6, 0);
      this.sourceTypeLabel.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
      this.sourceTypeLabel.Name = "sourceTypeLabel";
      this.sourceTypeLabel.Size = new System.Drawing.Size(183, 45);
      this.sourceTypeLabel.TabIndex = 85;
      this.sourceTypeLabel.Text = "Choose email source type";
      this.sourceTypeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // folderSettings
      // 
      this.folderSettings.AutoSize = true;
      this.folderSettings.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.folderSettings.Dock = System.Windows.Forms.DockStyle.Fill;
      this.folderSettings.Location = new System.Drawing.Point(18, 103);
      this.folderSettings.Margin = new System.Windows.Forms.Padding(8);
      this.folderSettings.Name = "folderSettings";
      this.folderSettings.Size = new System.Drawing.Size(753, 244);
      this.folderSettings.TabIndex = 23;
      this.folderSettings.Visible = false;
      // 
      // popSettings
      // 
      this.popSettings.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.popSettings.AutoSize = true;
      this.popSettings.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.popSettings.Location = new System.Drawing.Point(18, 363);
      this.popSettings.Margin = new System.Windows.Forms.Padding(8);
      this.popSettings.Name = "popSettings";
      this.popSettings.Size = new System.Drawing.Size(753, 283);
      this.popSettings.TabIndex = 20;
      this.popSettings.Visible = false;
      // 
      // imapSettings
      // 
      this.imapSettings.AutoSize = true;
      this.imapSettings.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.imapSettings.Dock = System.Windows.Forms.DockStyle.Fill;
      this.imapSettings.Location = new System.Drawing.Point(18, 662);
      this.imapSettings.Margin = new System.Windows.Forms.Padding(8);
      this.imapSettings.Name = "imapSettings";
      this.imapSettings.Size = new System.Drawing.Size(753, 395);
      this.imapSettings.TabIndex = 22;
      this.imapSettings.Visible = false;
      // 
      // outlookSettings
      // 
      this.outlookSettings.AutoSize = true;
      this.outlookSettings.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.outlookSettings.Dock = System.Windows.Forms.DockStyle.Fill;
      this.outlookSettings.Location = new System.Drawing.Point(18, 1073);
      this.outlookSettings.Margin = new System.Windows.Forms.Padding(8);
      this.outlookSettings.Name = "outlookSettings";
      this.outlookSettings.Size = new System.Drawing.Size(753, 340);
      this.outlookSettings.TabIndex = 21;
      this.outlookSettings.Visible = false;
      // 
      // advancedHeaderPanel
      // 
      this.advancedHeaderPanel.AutoSize = true;
      this.advancedHeaderPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.advancedHeaderPanel.BackColor = System.Drawing.Color.WhiteSmoke;
      this.advancedHeaderPanel.Controls.Add(this.advancedHeaderLabel);
      this.advancedHeaderPanel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.advancedHeaderPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
      this.advancedHeaderPanel.Location = new System.Drawing.Point(13, 1441);
      this.advancedHeaderPanel.Margin = new System.Windows.Forms.Padding(3, 20, 3, 20);
      this.advancedHeaderPanel.Name = "advancedHeaderPanel";
      this.advancedHeaderPanel.Padding = new System.Windows.Forms.Padding(10, 10, 10, 20);
      this.advancedHeaderPanel.Size = new System.Drawing.Size(763, 55);
      this.advancedHeaderPanel.TabIndex = 94;
      this.advancedHeaderPanel.Visible = false;
      // 
      // advancedHeaderLabel
      // 
      this.advancedHeaderLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.advancedHeaderLabel.AutoSize = true;
      this.advancedHeaderLabel.Location = new System.Drawing.Point(10, 10);
      this.advancedHeaderLabel.Margin = new System.Windows.Forms.Padding(0);
      this.advancedHeaderLabel.Name = "advancedHeaderLabel";
      this.advancedHeaderLabel.Size = new System.Drawing.Size(189, 25);
      this.advancedHeaderLabel.TabIndex = 0;
      this.advancedHeaderLabel.Text = "Advanced Parameters";
      this.advancedHeaderLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // advancedLayout
      // 
      this.advancedLayout.AutoSize = true;
      this.advancedLayout.ColumnCount = 1;
      this.advancedLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.advancedLayout.Controls.Add(this.hostLabel, 0, 1);
      this.advancedLayout.Controls.Add(this.emailsToProcessPanel, 0, 0);
      this.advancedLayout.Controls.Add(this.processOrderPanel, 0, 2);
      this.advancedLayout.Controls.Add(this.descriptionLabel, 0, 3);
      this.advancedLayout.Controls.Add(this.ignoreOlderThanPanel, 0, 4);
      this.advancedLayout.Controls.Add(this.serverHintLabel, 0, 5);
      this.advancedLayout.Controls.Add(this.includeAttachmentTextCheckBox, 0, 6);
      this.advancedLayout.Controls.Add(this.attachmentFilterPanel, 0, 7);
      this.advancedLayout.Controls.Add(this.backupFolderLabel, 0, 8);
      this.advancedLayout.Controls.Add(this.sourceIdLabel, 0, 9);
      this.advancedLayout.Dock = System.Windows.Forms.DockStyle.Fill;
      this.advancedLayout.Location = new System.Drawing.Point(13, 1519);
      this.advancedLayout.Name = "advancedLayout";
      this.advancedLayout.Padding = new System.Windows.Forms.Padding(20);
      this.advancedLayout.RowCount = 10;
      this.advancedLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.advancedLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.advancedLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.advancedLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.advancedLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.advancedLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.advancedLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.advancedLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.advancedLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.advancedLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.advancedLayout.Size = new System.Drawing.Size(763, 793);
      this.advancedLayout.TabIndex = 89;
      this.advancedLayout.Visible = false;
      this.advancedLayout.Paint += new System.Windows.Forms.PaintEventHandler(this.advancedLayout_Paint);
      // 
      // hostLabel
      // 
      this.hostLabel.AutoSize = true;
      this.hostLabel.Dock = System.Windows.Forms.DockStyle.Top;
      this.hostLabel.ForeColor = System.Drawing.SystemColors.GrayText;
      this.hostLabel.Location = new System.Drawing.Point(26, 80);
      this.hostLabel.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
      this.hostLabel.MaximumSize = new System.Drawing.Size(828, 0);
      this.hostLabel.MinimumSize = new System.Drawing.Size(0, 58);
      this.hostLabel.Name = "hostLabel";
      this.hostLabel.Padding = new System.Windows.Forms.Padding(0, 6, 0, 48);
      this.hostLabel.Size = new System.Drawing.Size(711, 104);
      this.hostLabel.TabIndex = 80;
      this.hostLabel.Text = "#en# email host";
      this.hostLabel.Visible = false;
      // 
      // emailsToProcessPanel
      // 
      this.emailsToProcessPanel.Controls.Add(this.emailsToProcessLabel);
      this.emailsToProcessPanel.Controls.Add(this.emailsToProcessUpDown);
      this.emailsToProcessPanel.Controls.Add(this.emailsToProcessHintLabel);
      this.emailsToProcessPanel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.emailsToProcessPanel.Location = new System.Drawing.Point(23, 23);
      this.emailsToProcessPanel.Name = "emailsToProcessPanel";
      this.emailsToProcessPanel.Size = new System.Drawing.Size(717, 54);
      this.emailsToProcessPanel.TabIndex = 89;
      // 
      // emailsToProcessLabel
      // 
      this.emailsToProcessLabel.AutoSize = true;
      this.emailsToProcessLabel.Location = new System.Drawing.Point(0, 0);
      this.emailsToProcessLabel.Margin = new System.Windows.Forms.Padding(0, 0, 6, 0);
      this.emailsToProcessLabel.Name = "emailsToProcessLabel";
      this.emailsToProcessLabel.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
      this.emailsToProcessLabel.Size = new System.Drawing.Size(161, 28);
      this.emailsToProcessLabel.TabIndex = 84;
      this.emailsToProcessLabel.Text = "Emails to Process";
      // 
      // emailsToProcessUpDown
      // 
      this.emailsToProcessUpDown.Location = new System.Drawing.Point(173, 6);
      this.emailsToProcessUpDown.Margin = new System.Windows.Forms.Padding(6);
      this.emailsToProcessUpDown.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
      this.emailsToProcessUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.emailsToProcessUpDown.Name = "emailsToProcessUpDown";
      this.emailsToProcessUpDown.Size = new System.Drawing.Size(84, 31);
      this.emailsToProcessUpDown.TabIndex = 74;
      this.emailsToProcessUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
      // 
      // emailsToProcessHintLabel
      // 
      this.emailsToProcessHintLabel.AutoSize = true;
      this.emailsToProcessHintLabel.Location = new System.Drawing.Point(6, 43);
      this.emailsToProcessHintLabel.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
      this.emailsToProcessHintLabel.Name = "emailsToProcessHintLabel";
      this.emailsToProcessHintLabel.Padding = new System.Windows.Forms.Padding(6, 3, 0, 0);
      this.emailsToProcessHintLabel.Size = new System.Drawing.Size(456, 28);
      this.emailsToProcessHintLabel.TabIndex = 75;
      this.emailsToProcessHintLabel.Text = "(How many email to download and process each time?)";
      // 
      // processOrderPanel
      // 
      this.processOrderPanel.Controls.Add(this.processLabel);
      this.processOrderPanel.Controls.Add(this.processOrderComboBox);
      this.processOrderPanel.Controls.Add(this.messagesLabel);
      this.processOrderPanel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.processOrderPanel.Location = new System.Drawing.Point(23, 187);
      this.processOrderPanel.Name = "processOrderPanel";
      this.processOrderPanel.Size = new System.Drawing.Size(717, 54);
      this.processOrderPanel.TabIndex = 90;
      // 
      // processLabel
      // 
      this.processLabel.AutoSize = true;
      this.processLabel.Location = new System.Drawing.Point(6, 0);
      this.processLabel.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
      this.processLabel.Name = "processLabel";
      this.processLabel.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
      this.processLabel.Size = new System.Drawing.Size(90, 33);
      this.processLabel.TabIndex = 84;
      this.processLabel.Text = "Process";
      this.processLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // processOrderComboBox
      // 
      this.processOrderComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.processOrderComboBox.FormattingEnabled = true;
      this.processOrderComboBox.Items.AddRange(new object[] {
            "Older emails first",
            "Newest emails first"});
      this.processOrderComboBox.Location = new System.Drawing.Point(108, 6);
      this.processOrderComboBox.Margin = new System.Windows.Forms.Padding(6);
      this.processOrderComboBox.Name = "processOrderComboBox";
      this.processOrderComboBox.Size = new System.Drawing.Size(156, 33);
      this.processOrderComboBox.TabIndex = 78;
      // 
      // messagesLabel
      // 
      this.messagesLabel.AutoSize = true;
      this.messagesLabel.Location = new System.Drawing.Point(276, 0);
      this.messagesLabel.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
      this.messagesLabel.Name = "messagesLabel";
      this.messagesLabel.Padding = new System.Windows.Forms.Padding(6, 8, 0, 0);
      this.messagesLabel.Size = new System.Drawing.Size(121, 33);
      this.messagesLabel.TabIndex = 79;
      this.messagesLabel.Text = "the messages";
      // 
      // descriptionLabel
      // 
      this.descriptionLabel.AutoSize = true;
      this.descriptionLabel.ForeColor = System.Drawing.SystemColors.GrayText;
      this.descriptionLabel.Location = new System.Drawing.Point(20, 244);
      this.descriptionLabel.Margin = new System.Windows.Forms.Padding(0);
      this.descriptionLabel.MaximumSize = new System.Drawing.Size(828, 0);
      this.descriptionLabel.MinimumSize = new System.Drawing.Size(0, 58);
      this.descriptionLabel.Name = "descriptionLabel";
      this.descriptionLabel.Padding = new System.Windows.Forms.Padding(0, 6, 0, 48);
      this.descriptionLabel.Size = new System.Drawing.Size(704, 104);
      this.descriptionLabel.TabIndex = 79;
      this.descriptionLabel.Text = "#en# Checking email using POP3 protocol";
      // 
      // ignoreOlderThanPanel
      // 
      this.ignoreOlderThanPanel.AutoSize = true;
      this.ignoreOlderThanPanel.Controls.Add(this.ignoreOlderThanCheckBox);
      this.ignoreOlderThanPanel.Controls.Add(this.ignoreOlderThanPicker);
      this.ignoreOlderThanPanel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.ignoreOlderThanPanel.Location = new System.Drawing.Point(23, 351);
      this.ignoreOlderThanPanel.Name = "ignoreOlderThanPanel";
      this.ignoreOlderThanPanel.Size = new System.Drawing.Size(717, 72);
      this.ignoreOlderThanPanel.TabIndex = 91;
      // 
      // ignoreOlderThanCheckBox
      // 
      this.ignoreOlderThanCheckBox.AutoSize = true;
      this.ignoreOlderThanCheckBox.Checked = true;
      this.ignoreOlderThanCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
      this.ignoreOlderThanCheckBox.Location = new System.Drawing.Point(0, 0);
      this.ignoreOlderThanCheckBox.Margin = new System.Windows.Forms.Padding(0);
      this.ignoreOlderThanCheckBox.Name = "ignoreOlderThanCheckBox";
      this.ignoreOlderThanCheckBox.Size = new System.Drawing.Size(274, 29);
      this.ignoreOlderThanCheckBox.TabIndex = 67;
      this.ignoreOlderThanCheckBox.Text = "Ignore emails older than";
      this.ignoreOlderThanCheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      this.ignoreOlderThanCheckBox.UseVisualStyleBackColor = true;
      this.ignoreOlderThanCheckBox.CheckedChanged += new System.EventHandler(this.ignoreOlderThanCheckBox_CheckedChanged);
      // 
      // ignoreOlderThanPicker
      // 
      this.ignoreOlderThanPicker.Location = new System.Drawing.Point(6, 35);
      this.ignoreOlderThanPicker.Margin = new System.Windows.Forms.Padding(6);
      this.ignoreOlderThanPicker.Name = "ignoreOlderThanPicker";
      this.ignoreOlderThanPicker.Size = new System.Drawing.Size(508, 31);
      this.ignoreOlderThanPicker.TabIndex = 66;
      // 
      // serverHintLabel
      // 
      this.serverHintLabel.AutoSize = true;
      this.serverHintLabel.Dock = System.Windows.Forms.DockStyle.Top;
      this.serverHintLabel.ForeColor = System.Drawing.SystemColors.GrayText;
      this.serverHintLabel.Location = new System.Drawing.Point(20, 426);
      this.serverHintLabel.Margin = new System.Windows.Forms.Padding(0, 0, 6, 0);
      this.serverHintLabel.MaximumSize = new System.Drawing.Size(828, 0);
      this.serverHintLabel.MinimumSize = new System.Drawing.Size(0, 58);
      this.serverHintLabel.Name = "serverHintLabel";
      this.serverHintLabel.Padding = new System.Windows.Forms.Padding(0, 6, 0, 48);
      this.serverHintLabel.Size = new System.Drawing.Size(717, 104);
      this.serverHintLabel.TabIndex = 68;
      this.serverHintLabel.Text = "Insert the domain name of the pop server. ";
      // 
      // includeAttachmentTextCheckBox
      // 
      this.includeAttachmentTextCheckBox.AutoSize = true;
      this.includeAttachmentTextCheckBox.Checked = true;
      this.includeAttachmentTextCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
      this.includeAttachmentTextCheckBox.Dock = System.Windows.Forms.DockStyle.Left;
      this.includeAttachmentTextCheckBox.Location = new System.Drawing.Point(20, 530);
      this.includeAttachmentTextCheckBox.Margin = new System.Windows.Forms.Padding(0);
      this.includeAttachmentTextCheckBox.Name = "includeAttachmentTextCheckBox";
      this.includeAttachmentTextCheckBox.Size = new System.Drawing.Size(551, 29);
      this.includeAttachmentTextCheckBox.TabIndex = 67;
      this.includeAttachmentTextCheckBox.Text = "#en#   Include attachment text in document content";
      this.includeAttachmentTextCheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      this.includeAttachmentTextCheckBox.UseVisualStyleBackColor = true;
      this.includeAttachmentTextCheckBox.CheckedChanged += new System.EventHandler(this.includeAttachmentTextCheckBox_CheckedChanged);
      // 
      // attachmentFilterPanel
      // 
      this.attachmentFilterPanel.Controls.Add(this.attachmentFilterCheckBox);
      this.attachmentFilterPanel.Controls.Add(this.attachmentFilterTextBox);
      this.attachmentFilterPanel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.attachmentFilterPanel.Location = new System.Drawing.Point(23, 562);
      this.attachmentFilterPanel.Name = "attachmentFilterPanel";
      this.attachmentFilterPanel.Size = new System.Drawing.Size(717, 54);
      this.attachmentFilterPanel.TabIndex = 92;
      // 
      // attachmentFilterCheckBox
      // 
      this.attachmentFilterCheckBox.AutoSize = true;
      this.attachmentFilterCheckBox.Checked = true;
      this.attachmentFilterCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
      this.attachmentFilterCheckBox.Location = new System.Drawing.Point(0, 0);
      this.attachmentFilterCheckBox.Margin = new System.Windows.Forms.Padding(0);
      this.attachmentFilterCheckBox.Name = "attachmentFilterCheckBox";
      this.attachmentFilterCheckBox.Padding = new System.Windows.Forms.Padding(30, 0, 0, 0);
      this.attachmentFilterCheckBox.Size = new System.Drawing.Size(384, 29);
      this.attachmentFilterCheckBox.TabIndex = 67;
      this.attachmentFilterCheckBox.Text = "#en#  Include attachments whose filename contains";
      this.attachmentFilterCheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      this.attachmentFilterCheckBox.UseVisualStyleBackColor = true;
      this.attachmentFilterCheckBox.CheckedChanged += new System.EventHandler(this.attachmentFilterCheckBox_CheckedChanged);
      // 
      // attachmentFilterTextBox
      // 
      this.attachmentFilterTextBox.Location = new System.Drawing.Point(390, 6);
      this.attachmentFilterTextBox.Margin = new System.Windows.Forms.Padding(6);
      this.attachmentFilterTextBox.Name = "attachmentFilterTextBox";
      this.attachmentFilterTextBox.Size = new System.Drawing.Size(196, 31);
      this.attachmentFilterTextBox.TabIndex = 69;
      // 
      // backupFolderLabel
      // 
      this.backupFolderLabel.AutoSize = true;
      this.backupFolderLabel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.backupFolderLabel.ForeColor = System.Drawing.SystemColors.GrayText;
      this.backupFolderLabel.Location = new System.Drawing.Point(20, 619);
      this.backupFolderLabel.Margin = new System.Windows.Forms.Padding(0, 0, 6, 0);
      this.backupFolderLabel.MaximumSize = new System.Drawing.Size(828, 0);
      this.backupFolderLabel.Name = "backupFolderLabel";
      this.backupFolderLabel.Padding = new System.Windows.Forms.Padding(0, 6, 0, 48);
      this.backupFolderLabel.Size = new System.Drawing.Size(717, 129);
      this.backupFolderLabel.TabIndex = 81;
      this.backupFolderLabel.Text = "#en#  Backup Folder (Create a backup of the original email that triggers the loggi" +
    "ng event). ";
      // 
      // sourceIdLabel
      // 
      this.sourceIdLabel.AutoSize = true;
      this.sourceIdLabel.Location = new System.Drawing.Point(26, 748);
      this.sourceIdLabel.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
      this.sourceIdLabel.Name = "sourceIdLabel";
      this.sourceIdLabel.Size = new System.Drawing.Size(246, 25);
      this.sourceIdLabel.TabIndex = 33;
      this.sourceIdLabel.Text = "X";
      this.sourceIdLabel.Visible = false;
      // 
      // filtersTabPage
      // 
      this.filtersTabPage.Controls.Add(this.filtersLayout);
      this.filtersTabPage.Location = new System.Drawing.Point(8, 39);
      this.filtersTabPage.Margin = new System.Windows.Forms.Padding(0);
      this.filtersTabPage.Name = "filtersTabPage";
      this.filtersTabPage.Size = new System.Drawing.Size(823, 805);
      this.filtersTabPage.TabIndex = 1;
      this.filtersTabPage.Text = "Email Filters [Optional]";
      this.filtersTabPage.UseVisualStyleBackColor = true;
      // 
      // filtersLayout
      // 
      this.filtersLayout.ColumnCount = 1;
      this.filtersLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.filtersLayout.Controls.Add(this.filtersGrid, 0, 0);
      this.filtersLayout.Controls.Add(this.filterButtonsPanel, 0, 1);
      this.filtersLayout.Dock = System.Windows.Forms.DockStyle.Fill;
      this.filtersLayout.Location = new System.Drawing.Point(0, 0);
      this.filtersLayout.Margin = new System.Windows.Forms.Padding(0);
      this.filtersLayout.Name = "filtersLayout";
      this.filtersLayout.RowCount = 2;
      this.filtersLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.filtersLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.filtersLayout.Size = new System.Drawing.Size(823, 805);
      this.filtersLayout.TabIndex = 42;
      // 
      // filtersGrid
      // 
      this.filtersGrid.AllowUserToAddRows = false;
      this.filtersGrid.AllowUserToDeleteRows = false;
      this.filtersGrid.AllowUserToOrderColumns = true;
      this.filtersGrid.AllowUserToResizeRows = false;
      this.filtersGrid.BackgroundColor = System.Drawing.Color.White;
      this.filtersGrid.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.filtersGrid.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
      this.filtersGrid.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
      headerStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
      headerStyle.BackColor = System.Drawing.SystemColors.Control;
      headerStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      headerStyle.ForeColor = System.Drawing.SystemColors.WindowText;
      headerStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
      headerStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
      headerStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
      this.filtersGrid.ColumnHeadersDefaultCellStyle = headerStyle;
      this.filtersGrid.ColumnHeadersHeight = 35;
      this.filtersGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
      this.filtersGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.idColumn,
            this.iconColumn,
            this.nameColumn,
            this.conditionColumn});
      this.filtersGrid.ContextMenuStrip = this.filtersContextMenu;
      cellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
      cellStyle.BackColor = System.Drawing.SystemColors.Window;
      cellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      cellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
      cellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
      cellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
      cellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
      this.filtersGrid.DefaultCellStyle = cellStyle;
      this.filtersGrid.Dock = System.Windows.Forms.DockStyle.Fill;
      this.filtersGrid.EnableHeadersVisualStyles = false;
      this.filtersGrid.Location = new System.Drawing.Point(0, 0);
      this.filtersGrid.Margin = new System.Windows.Forms.Padding(0);
      this.filtersGrid.Name = "filtersGrid";
      this.filtersGrid.ReadOnly = true;
      rowHeaderStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
      rowHeaderStyle.BackColor = System.Drawing.SystemColors.Control;
      rowHeaderStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      rowHeaderStyle.ForeColor = System.Drawing.SystemColors.WindowText;
      rowHeaderStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
      rowHeaderStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
      rowHeaderStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
      this.filtersGrid.RowHeadersDefaultCellStyle = rowHeaderStyle;
      this.filtersGrid.RowHeadersVisible = false;
      this.filtersGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
      this.filtersGrid.Size = new System.Drawing.Size(823, 732);
      this.filtersGrid.TabIndex = 35;
      this.filtersGrid.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.filtersGrid_CellDoubleClick);
      // 
      // filtersContextMenu
      // 
      this.filtersContextMenu.ImageScalingSize = new System.Drawing.Size(32, 32);
      this.filtersContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.editMenuItem,
            this.deleteMenuItem});
      this.filtersContextMenu.Name = "filtersContextMenu";
      this.filtersContextMenu.Size = new System.Drawing.Size(186, 80);
      // 
      // editMenuItem
      // 
      this.editMenuItem.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.editMenuItem.Image = global::A.NB.edit;
      this.editMenuItem.Name = "editMenuItem";
      this.editMenuItem.Size = new System.Drawing.Size(185, 38);
      this.editMenuItem.Text = "Edit";
      this.editMenuItem.Click += new System.EventHandler(this.editMenuItem_Click);
      // 
      // deleteMenuItem
      // 
      this.deleteMenuItem.Image = global::A.NB.borrar;
      this.deleteMenuItem.Name = "deleteMenuItem";
      this.deleteMenuItem.Size = new System.Drawing.Size(185, 38);
      this.deleteMenuItem.Text = "Delete";
      this.deleteMenuItem.Click += new System.EventHandler(this.deleteMenuItem_Click);
      // 
      // filterButtonsPanel
      // 
      this.filterButtonsPanel.AutoSize = true;
      this.filterButtonsPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.filterButtonsPanel.Controls.Add(this.createFilterButton);
      this.filterButtonsPanel.Controls.Add(this.editFilterButton);
      this.filterButtonsPanel.Controls.Add(this.deleteFilterButton);
      this.filterButtonsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.filterButtonsPanel.Location = new System.Drawing.Point(3, 735);
      this.filterButtonsPanel.Name = "filterButtonsPanel";
      this.filterButtonsPanel.Size = new System.Drawing.Size(817, 67);
      this.filterButtonsPanel.TabIndex = 36;
      // 
      // createFilterButton
      // 
      this.createFilterButton.AutoSize = true;
      this.createFilterButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.createFilterButton.Image = global::A.NB.add;
      this.createFilterButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.createFilterButton.Location = new System.Drawing.Point(6, 6);
      this.createFilterButton.Margin = new System.Windows.Forms.Padding(6);
      this.createFilterButton.Name = "createFilterButton";
      this.createFilterButton.Padding = new System.Windows.Forms.Padding(10);
      this.createFilterButton.Size = new System.Drawing.Size(196, 55);
      this.createFilterButton.TabIndex = 39;
      this.createFilterButton.Text = "Create Filter";
      this.createFilterButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this.createFilterButton.UseVisualStyleBackColor = true;
      this.createFilterButton.Click += new System.EventHandler(this.createFilterButton_Click);
      // 
      // editFilterButton
      // 
      this.editFilterButton.AutoSize = true;
      this.editFilterButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.editFilterButton.Image = global::A.NB.edit;
      this.editFilterButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.editFilterButton.Location = new System.Drawing.Point(214, 6);
      this.editFilterButton.Margin = new System.Windows.Forms.Padding(6);
      this.editFilterButton.Name = "editFilterButton";
      this.editFilterButton.Padding = new System.Windows.Forms.Padding(10);
      this.editFilterButton.Size = new System.Drawing.Size(198, 55);
      this.editFilterButton.TabIndex = 40;
      this.editFilterButton.Text = "Edit Filter";
      this.editFilterButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this.editFilterButton.UseVisualStyleBackColor = true;
      this.editFilterButton.Click += new System.EventHandler(this.editFilterButton_Click);
      // 
      // deleteFilterButton
      // 
      this.deleteFilterButton.AutoSize = true;
      this.deleteFilterButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.deleteFilterButton.Image = global::A.NB.borrar;
      this.deleteFilterButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.deleteFilterButton.Location = new System.Drawing.Point(424, 6);
      this.deleteFilterButton.Margin = new System.Windows.Forms.Padding(6);
      this.deleteFilterButton.Name = "deleteFilterButton";
      this.deleteFilterButton.Padding = new System.Windows.Forms.Padding(10);
      this.deleteFilterButton.Size = new System.Drawing.Size(224, 55);
      this.deleteFilterButton.TabIndex = 38;
      this.deleteFilterButton.Text = "Delete Filter";
      this.deleteFilterButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this.deleteFilterButton.UseVisualStyleBackColor = true;
      this.deleteFilterButton.Click += new System.EventHandler(this.deleteFilterButton_Click);
      // 
      // sendTestButton
      // 
      this.sendTestButton.AutoSize = true;
      this.sendTestButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.sendTestButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(225)))));
      this.sendTestButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
      this.sendTestButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
      this.sendTestButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.sendTestButton.Location = new System.Drawing.Point(413, 6);
      this.sendTestButton.Margin = new System.Windows.Forms.Padding(6);
      this.sendTestButton.Name = "sendTestButton";
      this.sendTestButton.Padding = new System.Windows.Forms.Padding(10);
      this.sendTestButton.Size = new System.Drawing.Size(224, 55);
      this.sendTestButton.TabIndex = 42;
      this.sendTestButton.Text = "Send Test";
      this.sendTestButton.UseVisualStyleBackColor = false;
      this.sendTestButton.Click += new System.EventHandler(this.sendTestButton_Click);
      // 
      // numberContextMenu
      // 
      this.numberContextMenu.ImageScalingSize = new System.Drawing.Size(32, 32);
      this.numberContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItem0,
            this.menuItem1,
            this.menuItem2,
            this.menuItem3});
      this.numberContextMenu.Name = "numberContextMenu";
      this.numberContextMenu.Size = new System.Drawing.Size(101, 156);
      // 
      // menuItem0
      // 
      this.menuItem0.Name = "menuItem0";
      this.menuItem0.Size = new System.Drawing.Size(100, 38);
      // 
      // menuItem1
      // 
      this.menuItem1.Name = "menuItem1";
      this.menuItem1.Size = new System.Drawing.Size(100, 38);
      // 
      // menuItem2
      // 
      this.menuItem2.Name = "menuItem2";
      this.menuItem2.Size = new System.Drawing.Size(100, 38);
      // 
      // menuItem3
      // 
      this.menuItem3.Name = "menuItem3";
      this.menuItem3.Size = new System.Drawing.Size(100, 38);
      // 
      // infoLinkLabel
      // 
      this.infoLinkLabel.AutoSize = true;
      this.infoLinkLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(225)))));
      this.infoLinkLabel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.infoLinkLabel.LinkArea = new System.Windows.Forms.LinkArea(93, 133);
      this.infoLinkLabel.Location = new System.Drawing.Point(0, 0);
      this.infoLinkLabel.Margin = new System.Windows.Forms.Padding(0);
      this.infoLinkLabel.Name = "infoLinkLabel";
      this.infoLinkLabel.Padding = new System.Windows.Forms.Padding(15);
      this.infoLinkLabel.Size = new System.Drawing.Size(851, 84);
      this.infoLinkLabel.TabIndex = 32;
      this.infoLinkLabel.TabStop = true;
      this.infoLinkLabel.Text = @"An email source specifies where to check for new email messages, options to fetch them and send them to EMailScout for analyzing.";
      this.infoLinkLabel.UseCompatibleTextRendering = true;
      this.infoLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.infoLinkLabel_LinkClicked);
      // 
      // buttonsPanel
      // 
      this.buttonsPanel.AutoSize = true;
      this.buttonsPanel.Controls.Add(this.okButton);
      this.buttonsPanel.Controls.Add(this.cancelButton);
      this.buttonsPanel.Controls.Add(this.sendTestButton);
      this.buttonsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.buttonsPanel.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
      this.buttonsPanel.Location = new System.Drawing.Point(3, 951);
      this.buttonsPanel.Name = "buttonsPanel";
      this.buttonsPanel.Size = new System.Drawing.Size(845, 67);
      this.buttonsPanel.TabIndex = 45;
      // 
      // mainLayout
      // 
      this.mainLayout.ColumnCount = 1;
      this.mainLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.mainLayout.Controls.Add(this.infoLinkLabel, 0, 0);
      this.mainLayout.Controls.Add(this.tabControl, 0, 1);
      this.mainLayout.Controls.Add(this.buttonsPanel, 0, 2);
      this.mainLayout.Dock = System.Windows.Forms.DockStyle.Fill;
      this.mainLayout.Location = new System.Drawing.Point(0, 0);
      this.mainLayout.Name = "mainLayout";
      this.mainLayout.RowCount = 3;
      this.mainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.mainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.mainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.mainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
      this.mainLayout.Size = new System.Drawing.Size(851, 1021);
      this.mainLayout.TabIndex = 44;
      // 
      // idColumn
      // 
      this.idColumn.HeaderText = "Id";
      this.idColumn.Name = "idColumn";
      this.idColumn.ReadOnly = true;
      this.idColumn.Visible = false;
      // 
      // iconColumn
      // 
      this.iconColumn.FillWeight = 16F;
      this.iconColumn.HeaderText = "";
      this.iconColumn.MinimumWidth = 20;
      this.iconColumn.Name = "iconColumn";
      this.iconColumn.ReadOnly = true;
      this.iconColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
      this.iconColumn.Width = 25;
      // 
      // nameColumn
      // 
      this.nameColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
      nameCellStyle.Padding = new System.Windows.Forms.Padding(5);
      this.nameColumn.DefaultCellStyle = nameCellStyle;
      this.nameColumn.HeaderText = "Name";
      this.nameColumn.Name = "nameColumn";
      this.nameColumn.ReadOnly = true;
      this.nameColumn.Width = 115;
      // 
      // conditionColumn
      // 
      this.conditionColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
      conditionCellStyle.Padding = new System.Windows.Forms.Padding(5);
      this.conditionColumn.DefaultCellStyle = conditionCellStyle;
      this.conditionColumn.HeaderText = "Condition";
      this.conditionColumn.Name = "conditionColumn";
      this.conditionColumn.ReadOnly = true;
      // 
      // EmailSourceSettings
      // 
      this.AcceptButton = this.okButton;
      this.AutoScaleDimensions = new System.Drawing.SizeF(12F, 25F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.cancelButton;
      this.ClientSize = new System.Drawing.Size(851, 1021);
      this.Controls.Add(this.mainLayout);
      this.Margin = new System.Windows.Forms.Padding(6);
      this.Name = "EmailSourceSettings";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show; 
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Email Source Config";
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.RY_FormClosing);
      this.Load += new System.EventHandler(this.RY_Load);
      this.tabControl.ResumeLayout(false);
      this.configTabPage.ResumeLayout(false);
      this.configTabPage.PerformLayout();
      this.configLayout.ResumeLayout(false);
      this.configLayout.PerformLayout();
      this.sourceTypePanel.ResumeLayout(false);
      this.sourceTypePanel.PerformLayout();
      this.advancedHeaderPanel.ResumeLayout(false);
      this.advancedHeaderPanel.PerformLayout();
      this.advancedLayout.ResumeLayout(false);
      this.advancedLayout.PerformLayout();
      this.emailsToProcessPanel.ResumeLayout(false);
      this.emailsToProcessPanel.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.emailsToProcessUpDown)).EndInit();
      this.processOrderPanel.ResumeLayout(false);
      this.processOrderPanel.PerformLayout();
      this.ignoreOlderThanPanel.ResumeLayout(false);
      this.ignoreOlderThanPanel.PerformLayout();
      this.attachmentFilterPanel.ResumeLayout(false);
      this.attachmentFilterPanel.PerformLayout();
      this.filtersTabPage.ResumeLayout(false);
      this.filtersLayout.ResumeLayout(false);
      this.filtersLayout.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.filtersGrid)).EndInit();
      this.filtersContextMenu.ResumeLayout(false);
      this.filterButtonsPanel.ResumeLayout(false);
      this.filterButtonsPanel.PerformLayout();
      this.numberContextMenu.ResumeLayout(false);
      this.buttonsPanel.ResumeLayout(false);
      this.buttonsPanel.PerformLayout();
      this.mainLayout.ResumeLayout(false);
      this.mainLayout.PerformLayout();
      this.ResumeLayout(false);

    }
  }
}
