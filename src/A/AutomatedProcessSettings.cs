using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using EmailParser;
using EmailParser.ForwardEmails;
using EmailParser.Logic;
using EmailParser.Logic.AutomatedProcesses;
using EmailParser.Logic.EmailSources;
using EmailParser.UI;

namespace A
{
    /// <summary>
    /// The automated process editor (its pages also call it InterfaceWizard and
    /// AutomatedProcessesForm): name, process type (ConfigurationFile), run condition (HB), input
    /// (XB) and the settings page of the chosen type. A type without a page keeps the settings it
    /// has. After OK, U holds the edited process.
    /// </summary>
    public class AutomatedProcessSettings : Form
    {
        public AutomatedProcessBase U = null;

        // The process being edited; null for a new one.
        private AutomatedProcessBase process;
        // The controls the page has checked; a non-empty error on one of them keeps the editor open.
        private List<Control> checkedControls = new List<Control>();
        private Control page;

        private TableLayoutPanel layoutPanel;
        private Label nameLabel;
        private TextBox nameTextBox;
        private CheckBox enabledCheckBox;
        private Label typeLabel;
        private ConfigurationFile typeChooser;
        private Label runConditionLabel;
        private HB runConditionPicker;
        private Label inputLabel;
        private XB inputPicker;
        private Panel pagePanel;
        private FlowLayoutPanel buttonsPanel;
        private Button saveButton;
        private Button cancelButton;
        private ErrorProvider errorProvider;
        private System.ComponentModel.IContainer components;

        public AutomatedProcessSettings(AutomatedProcessBase process)
        {
            InitializeComponent();
            this.process = process;
            if (process == null)
            {
                FillInputs();
                return;
            }
            this.nameTextBox.Text = process.name;
            this.enabledCheckBox.Checked = process.enabled;
            this.typeChooser.SelectedObjectType = process.GetType();
            this.runConditionPicker.S = process.run_condition;
            FillInputs();
            // A failure branch is stored as the negative id of the process it follows.
            this.inputPicker.J = IsFailureBranch() ? Math.Abs(process.apply_to_output_from_id) : process.apply_to_output_from_id;
            ShowPage();
        }

        /// <summary>
        /// A page's check of one of its settings: an empty setting shows the message beside the
        /// control, a filled one clears it.
        /// </summary>
        public void RunErrorProvider(Control control, string message)
        {
            bool empty;
            if (control is DataGridView)
                empty = ((DataGridView)control).Columns.Count == 0;
            else if (control is ListBox)
                empty = ((ListBox)control).Items.Count == 0;
            else
                empty = control.Text.Trim().Length == 0;
            errorProvider.SetError(control, empty ? message : "");
            if (!checkedControls.Contains(control))
                checkedControls.Add(control);
        }

        public void V(Control control, string message) => RunErrorProvider(control, message);

        public void FocusProcess(Control control, string key) => RunErrorProvider(control, Localization.Current.GetString(key));

        /// <summary>
        /// The type chosen in the chooser; a process of a type the chooser does not list keeps
        /// its own.
        /// </summary>
        private Type ChosenType()
        {
            if (typeChooser.SelectedObjectType == null && process != null)
                return process.GetType();
            return typeChooser.SelectedObjectType;
        }

        private bool IsFailureBranch()
        {
            return runConditionPicker.S == AutomatedProcessBase.RunCondition.AfterThisActionFails
                || runConditionPicker.S == AutomatedProcessBase.RunCondition.WhenAConditionIsNotMet;
        }

        /// <summary>
        /// The input list follows the run condition: sources and their filters, parsers, or the
        /// other processes; the conditions before or after all e-mails take no input.
        /// </summary>
        private void FillInputs()
        {
            List<object> inputs = new List<object>();
            switch (runConditionPicker.S)
            {
                case AutomatedProcessBase.RunCondition.WhenEmailsAreAvailableFromThisEmailSource:
                    foreach (EmailSourceBase source in VS.email_sources)
                    {
                        inputs.Add(source);
                        inputs.AddRange(source.email_filters);
                    }
                    break;
                case AutomatedProcessBase.RunCondition.WhenFieldsAndEmailsAreAvailableFromEmailParser:
                    inputs.AddRange(VS.email_parsers);
                    break;
                case AutomatedProcessBase.RunCondition.AfterThisActionSuccessfullyRuns:
                case AutomatedProcessBase.RunCondition.AfterThisActionFails:
                case AutomatedProcessBase.RunCondition.AfterThisAction:
                case AutomatedProcessBase.RunCondition.WhenCalledByThisScriptAction:
                case AutomatedProcessBase.RunCondition.WhenAConditionIsMet:
                case AutomatedProcessBase.RunCondition.WhenAConditionIsNotMet:
                    inputs.AddRange(VS.automated_processes.Where(p => process == null || p.id != process.id));
                    break;
            }
            inputPicker.E = inputs;
        }

        /// <summary>
        /// Field names the chosen input makes available; a new Excel or Repeat page starts with
        /// them, as its lists can only be shortened.
        /// </summary>
        private List<string> InputFieldNames()
        {
            object input = VS.FindById(Math.Abs(inputPicker.J));
            if (input == null)
                return new List<string>();
            return VS.GetAvailableOutputs(input).SelectMany(output => output.field_names).Distinct().ToList();
        }

        /// <summary>
        /// Shows the page of the chosen type, filled from the edited process when it is of that
        /// type.
        /// </summary>
        private void ShowPage()
        {
            if (page != null)
            {
                pagePanel.Controls.Remove(page);
                page.Dispose();
                page = null;
            }
            errorProvider.Clear();
            checkedControls.Clear();
            Type type = ChosenType();
            AutomatedProcessBase loaded = (process != null && process.GetType() == type) ? process : null;

            if (type == typeof(AutomatedProcessExcel))
            {
                InterfaceWizardAutomatedExcelSaver excelPage = new InterfaceWizardAutomatedExcelSaver();
                excelPage.parent_wizard = this;
                excelPage.SetAsAutomatedProcessExcel((loaded as AutomatedProcessExcel) ?? new AutomatedProcessExcel() { columns = InputFieldNames() });
                page = excelPage;
            }
            else if (type == typeof(AutomatedProcessExcelRead))
            {
                AutomatedProcessExcelReadUI excelReadPage = new AutomatedProcessExcelReadUI();
                excelReadPage.U = this;
                if (loaded != null)
                    excelReadPage.UW(loaded as AutomatedProcessExcelRead);
                page = excelReadPage;
            }
            else if (type == typeof(AutomatedProcessExcelFind))
            {
                AutomatedProcessExcelFindUI excelFindPage = new AutomatedProcessExcelFindUI();
                excelFindPage.HostForm = this;
                if (loaded != null)
                    excelFindPage.FromAutomatedProcess(loaded as AutomatedProcessExcelFind);
                page = excelFindPage;
            }
            else if (type == typeof(AutomatedProcessExcelUpdate))
            {
                AutomatedProcessExcelUpdateUI excelUpdatePage = new AutomatedProcessExcelUpdateUI();
                excelUpdatePage.HostForm = this;
                if (loaded != null)
                    excelUpdatePage.FromAutomatedProcess(loaded as AutomatedProcessExcelUpdate);
                page = excelUpdatePage;
            }
            else if (type == typeof(AutomatedProcessExcelDelete))
            {
                AutomatedProcessExcelUpdateUI excelDeletePage = new AutomatedProcessExcelUpdateUI();
                excelDeletePage.HostForm = this;
                excelDeletePage.ShowAsDelete();
                if (loaded != null)
                    excelDeletePage.FromAutomatedProcess(loaded as AutomatedProcessExcelDelete);
                page = excelDeletePage;
            }
            else if (type == typeof(AutomatedProcessMsSQL))
            {
                AutomatedProcessMsSqlControl msSqlPage = new AutomatedProcessMsSqlControl();
                msSqlPage.ProcessEditor = this;
                if (loaded != null)
                    msSqlPage.LoadConfig(loaded as AutomatedProcessMsSQL);
                page = msSqlPage;
            }
            else if (type == typeof(AutomatedProcessMySQL))
            {
                AutomatedProcessMySqlControl mySqlPage = new AutomatedProcessMySqlControl();
                mySqlPage.U = this;
                mySqlPage.GW(loaded as AutomatedProcessMySQL);
                page = mySqlPage;
            }
            else if (type == typeof(AutomatedProcessODBC))
            {
                AutomatedProcessODBCWizardPage odbcPage = new AutomatedProcessODBCWizardPage();
                odbcPage.Controller = this;
                if (loaded != null)
                    odbcPage.SetODBCProcess(loaded as AutomatedProcessODBC);
                page = odbcPage;
            }
            else if (type == typeof(AutomatedProcessEmailForward))
            {
                SettingsControl_AutomatedProcesses_EmailForward forwardPage = new SettingsControl_AutomatedProcesses_EmailForward();
                forwardPage.Parent = this;
                forwardPage.LoadData(loaded as AutomatedProcessEmailForward);
                page = forwardPage;
            }
            else if (type == typeof(AutomatedProcessEmailSaver))
            {
                InterfaceWizardAutomatedEmailSaver emailSaverPage = new InterfaceWizardAutomatedEmailSaver();
                emailSaverPage.parent_wizard = this;
                emailSaverPage.SetAutomatedProcessEmailSaver((loaded as AutomatedProcessEmailSaver) ?? new AutomatedProcessEmailSaver());
                page = emailSaverPage;
            }
            else if (type == typeof(AutomatedProcessRepeat))
            {
                AutomatedProcessRepeatControl repeatPage = new AutomatedProcessRepeatControl();
                repeatPage.ProcessEditor = this;
                repeatPage.LoadConfig((loaded as AutomatedProcessRepeat) ?? new AutomatedProcessRepeat() { iterate_on_these_fields = InputFieldNames() });
                page = repeatPage;
            }
            else if (type == typeof(AutomatedProcessRunExternalProgram))
            {
                AutomatedProcessRunExternalProgramWizardPage runProgramPage = new AutomatedProcessRunExternalProgramWizardPage();
                runProgramPage.Controller = this;
                if (loaded != null)
                    runProgramPage.SetRunExternalProgramProcess(loaded as AutomatedProcessRunExternalProgram);
                page = runProgramPage;
            }

            if (page != null)
            {
                page.Dock = DockStyle.Fill;
                pagePanel.Controls.Add(page);
            }
        }

        /// <summary>
        /// The settings of the chosen type: from its page, or kept from the edited process (a new
        /// one for a type without a page).
        /// </summary>
        private AutomatedProcessBase BuildProcess(Type type)
        {
            if (page is InterfaceWizardAutomatedExcelSaver)
                return ((InterfaceWizardAutomatedExcelSaver)page).GetAsAutomatedProcessExcel();
            if (page is AutomatedProcessExcelReadUI)
                return ((AutomatedProcessExcelReadUI)page).I();
            if (page is AutomatedProcessExcelFindUI)
                return ((AutomatedProcessExcelFindUI)page).ToAutomatedProcess();
            if (page is AutomatedProcessExcelUpdateUI && type == typeof(AutomatedProcessExcelDelete))
                return ((AutomatedProcessExcelUpdateUI)page).ToAutomatedProcessDelete();
            if (page is AutomatedProcessExcelUpdateUI)
                return ((AutomatedProcessExcelUpdateUI)page).ToAutomatedProcess();
            if (page is AutomatedProcessMsSqlControl)
                return ((AutomatedProcessMsSqlControl)page).RetrieveConfig();
            if (page is AutomatedProcessMySqlControl)
                return ((AutomatedProcessMySqlControl)page).TW();
            if (page is AutomatedProcessODBCWizardPage)
                return ((AutomatedProcessODBCWizardPage)page).GetODBCProcess();
            if (page is SettingsControl_AutomatedProcesses_EmailForward)
                return ((SettingsControl_AutomatedProcesses_EmailForward)page).SaveDataForUpdate();
            if (page is InterfaceWizardAutomatedEmailSaver)
                return ((InterfaceWizardAutomatedEmailSaver)page).GetAutomatedProcessEmailSaver();
            if (page is AutomatedProcessRepeatControl)
                return ((AutomatedProcessRepeatControl)page).RetrieveConfig();
            if (page is AutomatedProcessRunExternalProgramWizardPage)
                return ((AutomatedProcessRunExternalProgramWizardPage)page).GetRunExternalProgramProcess();
            if (process != null && process.GetType() == type)
                return process;
            return (AutomatedProcessBase)Activator.CreateInstance(type);
        }

        private void typeChooser_SelectionChanged()
        {
            ShowPage();
        }

        private void runConditionPicker_U()
        {
            FillInputs();
        }

        /// <summary>
        /// A new Excel or Repeat page takes the fields of the newly chosen input.
        /// </summary>
        private void inputPicker_W()
        {
            if ((page is InterfaceWizardAutomatedExcelSaver || page is AutomatedProcessRepeatControl) && (process == null || process.GetType() != ChosenType()))
                ShowPage();
        }

        private void saveButton_Click(object sender, EventArgs e)
        {
            Type type = ChosenType();
            if (type == null)
            {
                Blinker.Blink(typeLabel, 5, 250, Color.FromArgb(243, 132, 132), typeLabel.Text);
                return;
            }
            foreach (Control control in checkedControls)
            {
                if (errorProvider.GetError(control).Length > 0)
                {
                    Blinker.Blink(control, 5, 250, Color.FromArgb(243, 132, 132), control.Text);
                    return;
                }
            }
            AutomatedProcessBase edited = BuildProcess(type);
            edited.id = (process != null) ? process.id : VS.SW();
            edited.name = nameTextBox.Text;
            edited.enabled = enabledCheckBox.Checked;
            edited.run_condition = runConditionPicker.S;
            edited.apply_to_output_from_id = IsFailureBranch() ? -Math.Abs(inputPicker.J) : inputPicker.J;
            VS.CheckAutomatedProcess(edited);
            this.U = edited;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void RK_Load(object sender, EventArgs e)
        {
            WindowHelper.RestoreWindowParameters(this);
        }

        private void RK_FormClosing(object sender, FormClosingEventArgs e)
        {
            WindowHelper.SaveWindowParameters(this);
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.layoutPanel = new TableLayoutPanel();
            this.nameLabel = new Label();
            this.nameTextBox = new TextBox();
            this.enabledCheckBox = new CheckBox();
            this.typeLabel = new Label();
            this.typeChooser = new ConfigurationFile();
            this.runConditionLabel = new Label();
            this.runConditionPicker = new HB();
            this.inputLabel = new Label();
            this.inputPicker = new XB();
            this.pagePanel = new Panel();
            this.buttonsPanel = new FlowLayoutPanel();
            this.saveButton = new Button();
            this.cancelButton = new Button();
            this.errorProvider = new ErrorProvider(this.components);
            this.layoutPanel.SuspendLayout();
            this.buttonsPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // layoutPanel
            // 
            this.layoutPanel.ColumnCount = 2;
            this.layoutPanel.ColumnStyles.Add(new ColumnStyle());
            this.layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.layoutPanel.Controls.Add(this.nameLabel, 0, 0);
            this.layoutPanel.Controls.Add(this.nameTextBox, 1, 0);
            this.layoutPanel.Controls.Add(this.enabledCheckBox, 1, 1);
            this.layoutPanel.Controls.Add(this.typeLabel, 0, 2);
            this.layoutPanel.Controls.Add(this.typeChooser, 1, 2);
            this.layoutPanel.Controls.Add(this.runConditionLabel, 0, 3);
            this.layoutPanel.Controls.Add(this.runConditionPicker, 1, 3);
            this.layoutPanel.Controls.Add(this.inputLabel, 0, 4);
            this.layoutPanel.Controls.Add(this.inputPicker, 1, 4);
            this.layoutPanel.Controls.Add(this.pagePanel, 0, 5);
            this.layoutPanel.SetColumnSpan(this.pagePanel, 2);
            this.layoutPanel.Controls.Add(this.buttonsPanel, 0, 6);
            this.layoutPanel.SetColumnSpan(this.buttonsPanel, 2);
            this.layoutPanel.Dock = DockStyle.Fill;
            this.layoutPanel.RowCount = 7;
            for (int i = 0; i < 5; i++)
                this.layoutPanel.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            this.layoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.layoutPanel.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            // 
            // labels and fields
            // 
            this.nameLabel.AutoSize = true;
            this.nameLabel.Anchor = AnchorStyles.Left;
            this.nameLabel.Text = "Name:";
            this.nameTextBox.Dock = DockStyle.Fill;
            this.enabledCheckBox.AutoSize = true;
            this.enabledCheckBox.Checked = true;
            this.enabledCheckBox.Text = "Enabled";
            this.typeLabel.AutoSize = true;
            this.typeLabel.Anchor = AnchorStyles.Left;
            this.typeLabel.Text = "Type:";
            this.typeChooser.Dock = DockStyle.Fill;
            this.typeChooser.SelectionChanged += new ConfigurationFile.SelectionChangedEventHandler(this.typeChooser_SelectionChanged);
            this.runConditionLabel.AutoSize = true;
            this.runConditionLabel.Anchor = AnchorStyles.Left;
            this.runConditionLabel.Text = "Run condition:";
            this.runConditionPicker.Dock = DockStyle.Fill;
            this.runConditionPicker.U += new HB.CB(this.runConditionPicker_U);
            this.inputLabel.AutoSize = true;
            this.inputLabel.Anchor = AnchorStyles.Left;
            this.inputLabel.Text = "Input:";
            this.inputPicker.Dock = DockStyle.Fill;
            this.inputPicker.W += new XB.VB(this.inputPicker_W);
            this.pagePanel.Dock = DockStyle.Fill;
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.AutoSize = true;
            this.buttonsPanel.Dock = DockStyle.Fill;
            this.buttonsPanel.FlowDirection = FlowDirection.RightToLeft;
            this.buttonsPanel.Controls.Add(this.cancelButton);
            this.buttonsPanel.Controls.Add(this.saveButton);
            this.saveButton.AutoSize = true;
            this.saveButton.Text = "Save";
            this.saveButton.Click += new EventHandler(this.saveButton_Click);
            this.cancelButton.AutoSize = true;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.Click += new EventHandler(this.cancelButton_Click);
            // 
            // AutomatedProcessSettings
            // 
            this.AcceptButton = this.saveButton;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new Size(900, 700);
            this.Controls.Add(this.layoutPanel);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Automated process";
            this.Load += new EventHandler(this.RK_Load);
            this.FormClosing += new FormClosingEventHandler(this.RK_FormClosing);
            this.layoutPanel.ResumeLayout(false);
            this.layoutPanel.PerformLayout();
            this.buttonsPanel.ResumeLayout(false);
            this.buttonsPanel.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
