/*
 * Hosts one ObjectEditor that fills the control and lists the automated process kinds a user can
 * pick. The constructor relies on InitializeComponent having created the editor and the keyed
 * image list, then appends tabs in five groups, each opened by an unnamed entry and a separator
 * entry, both with ForceSave set. Every other tab carries an AutomatedProcessTypes name and an
 * image looked up by key. When the editor reports a selection change, OnSelectionChanged re-raises
 * it as this control's SelectionChanged, and listeners read SelectedObjectType to turn the
 * selected name into the matching process class, or null when no case matches.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.Win32;


namespace EmailParser
{
    using MailParser;
    using ParamsBase = MailParser.ObjectEditor.ParamsBase;

    public partial class ConfigurationFile : UserControl
    {
        /// <summary>
        /// Takes no arguments, so handlers learn what was picked by reading SelectedObjectType
        /// after the event fires.
        /// </summary>
        public delegate void SelectionChangedEventHandler();

        /// <summary>
        /// Raised only from OnSelectionChanged, which the editor's own SelectionChanged event
        /// triggers.
        /// </summary>
        [Category("Action")]
        [Description("Fires when the selection has changed.")]
        public event SelectionChangedEventHandler SelectionChanged;	   		

        public ConfigurationFile()
        {
            // Must come first: it creates editor and listImages and registers the image keys that
            // every Img lookup below depends on.
            InitializeComponent();
            editor.InitializeComponent();

            //------------------------------------
            ParamsBase paramsBase = new ParamsBase();
            // This unnamed entry and the separator appended next open the Excel group; neither
            // gets an image, and both set ForceSave.
            paramsBase.Name = "";
            paramsBase.ForceSave = true;
            int excelId = editor.Tabs.AppendTab( paramsBase );

            ParamsBase paramsBase1 = new ParamsBase();
            paramsBase1.Name = ComponentNames.TITLE_SEPARATOR;
            paramsBase1.ForceSave = true;
            int excelId2 = editor.Tabs.AppendTab(paramsBase1);

            ParamsBase paramsBase2 = new ParamsBase();
            // The twenty process tabs reuse the AutomatedProcessTypes names that
            // SelectedObjectType switches on, so a new process kind needs both a tab here and a
            // case there, or selecting it yields null.
            paramsBase2.Name = AutomatedProcessTypes.EXCEL_FILES;
            // Images are fetched by the keys given with SetKeyName in InitializeComponent; a key
            // not registered there leaves the tab without an image. All five Excel tabs share the
            // default image.
            paramsBase2.Img = listImages.Images[PluginImages.PLUGIN_DEFAULT];
            int excelBaseId = editor.Tabs.AppendTab( paramsBase2 );

            ParamsBase paramsBase26 = new ParamsBase();
            paramsBase26.Name = AutomatedProcessTypes.EXCEL_FIND;
            paramsBase26.Img = listImages.Images[PluginImages.PLUGIN_DEFAULT];
            editor.Tabs.AppendTab(paramsBase26);

            ParamsBase paramsBase27 = new ParamsBase();
            paramsBase27.Name = AutomatedProcessTypes.EXCEL_READ;
            paramsBase27.Img = listImages.Images[PluginImages.PLUGIN_DEFAULT];
            editor.Tabs.AppendTab(paramsBase27);

            ParamsBase paramsBase28 = new ParamsBase();
            paramsBase28.Name = AutomatedProcessTypes.EXCEL_UPDATE;
            paramsBase28.Img = listImages.Images[PluginImages.PLUGIN_DEFAULT];
            editor.Tabs.AppendTab(paramsBase28);

            ParamsBase paramsBase29 = new ParamsBase();
            paramsBase29.Name = AutomatedProcessTypes.EXCEL_DELETE;
            paramsBase29.Img = listImages.Images[PluginImages.PLUGIN_DEFAULT];
            editor.Tabs.AppendTab(paramsBase29);

            //----------------------------------------
            ParamsBase paramsBase3 = new ParamsBase();
            // Second group: its opening pair, then the three database tabs, which all use the
            // outbox image.
            paramsBase3.Name = "";
            paramsBase3.ForceSave = true;
            editor.Tabs.AppendTab( paramsBase3 );

            ParamsBase paramsBase4 = new ParamsBase();
            paramsBase4.Name = ComponentNames.TITLE_SEPARATOR_2;
            paramsBase4.ForceSave = true;
            int databaseId = editor.Tabs.AppendTab(paramsBase4);

            ParamsBase paramsBase5 = new ParamsBase();
            paramsBase5.Name = AutomatedProcessTypes.SQL_SERVER;
            paramsBase5.Img = listImages.Images[PluginImages.PLUGIN_OUTBOX];
            int sqlServerId = editor.Tabs.AppendTab(paramsBase5);

            ParamsBase paramsBase6 = new ParamsBase();
            paramsBase6.Name = AutomatedProcessTypes.MYSQL;
            paramsBase6.Img = listImages.Images[PluginImages.PLUGIN_OUTBOX];
            editor.Tabs.AppendTab(paramsBase6);

            ParamsBase paramsBase7 = new ParamsBase();
            paramsBase7.Name = AutomatedProcessTypes.ODBC;
            paramsBase7.Img = listImages.Images[PluginImages.PLUGIN_OUTBOX];
            int odbcId = editor.Tabs.AppendTab(paramsBase7);

            //----------------------------------------
            ParamsBase paramsBase8 = new ParamsBase();
            // Third group: five email-handling tabs, each with a different image.
            paramsBase8.Name = "";
            paramsBase8.ForceSave = true;
            editor.Tabs.AppendTab(paramsBase8);

            ParamsBase paramsBase9 = new ParamsBase();
            paramsBase9.Name = ComponentNames.TITLE_SEPARATOR_3;
            paramsBase9.ForceSave = true;
            int dispositionId = editor.Tabs.AppendTab(paramsBase9);

            ParamsBase paramsBase10 = new ParamsBase();
            paramsBase10.Name = AutomatedProcessTypes.SEND_EMAIL;
            paramsBase10.Img = listImages.Images[PluginImages.PLUGIN_SENTBOX];
            int sendId = editor.Tabs.AppendTab(paramsBase10);

            ParamsBase paramsBase11 = new ParamsBase();
            paramsBase11.Name = AutomatedProcessTypes.DELETE_EMAIL;
            paramsBase11.Img = listImages.Images[PluginImages.PLUGIN_FLAGS];
            editor.Tabs.AppendTab(paramsBase11);

            ParamsBase paramsBase12= new ParamsBase();
            paramsBase12.Name = AutomatedProcessTypes.FORWARD_EMAIL;
            paramsBase12.Img = listImages.Images[PluginImages.PLUGIN_ADDRESS_BOOK];
            editor.Tabs.AppendTab(paramsBase12);

            ParamsBase paramsBase13 = new ParamsBase();
            paramsBase13.Name = AutomatedProcessTypes.SAVE_ATTACHMENT;
            paramsBase13.Img = listImages.Images[PluginImages.PLUGIN_CALENDAR];
            int savedId1 = editor.Tabs.AppendTab(paramsBase13);

            ParamsBase paramsBase14 = new ParamsBase();
            paramsBase14.Name = AutomatedProcessTypes.SAVE_EMAIL;
            paramsBase14.Img = listImages.Images[PluginImages.PLUGIN_TASK_BOX];
            int savedId = editor.Tabs.AppendTab(paramsBase14);

            //----------------------------------------
            ParamsBase paramsBase15 = new ParamsBase();
            // Fourth group: TXT, BIFURCATOR, REPEAT and STATIC_FIELD.
            paramsBase15.Name = "";
            paramsBase15.ForceSave = true;
            int loopsId = editor.Tabs.AppendTab(paramsBase15);

            ParamsBase paramsBase16 = new ParamsBase();
            paramsBase16.Name = ComponentNames.TITLE_SEPARATOR_4;
            paramsBase16.ForceSave = true;
            int loopsSeparatorId = editor.Tabs.AppendTab(paramsBase16);

            ParamsBase paramsBase17 = new ParamsBase();
            paramsBase17.Name = AutomatedProcessTypes.TXT;
            paramsBase17.Img = listImages.Images[PluginImages.PLUGIN_TRASHBIN];
            int txtId = editor.Tabs.AppendTab(paramsBase17);

            ParamsBase paramsBase18 = new ParamsBase();
            paramsBase18.Name = AutomatedProcessTypes.BIFURCATOR;
            paramsBase18.Img = listImages.Images[PluginImages.PLUGIN_NOTE_BOX];
            editor.Tabs.AppendTab(paramsBase18);

            ParamsBase paramsBase19 = new ParamsBase();
            paramsBase19.Name = AutomatedProcessTypes.REPEAT;
            paramsBase19.Img = listImages.Images[PluginImages.PLUGIN_JOURNAL_BOX];
            int processId = editor.Tabs.AppendTab(paramsBase19);

            ParamsBase paramsBase20 = new ParamsBase();
            // Uses the fifteenth image, the last key registered in InitializeComponent.
            paramsBase20.Name = AutomatedProcessTypes.STATIC_FIELD;
            paramsBase20.Img = listImages.Images[PluginImages.PLUGIN_IMAGE_14];
            editor.Tabs.AppendTab(paramsBase20);

            //------------------------------------
            ParamsBase paramsBase21 = new ParamsBase();
            // Last group: RUN_PROGRAM, SHELL_CMD and SCRIPT, bringing the total to thirty tabs,
            // ten group entries and twenty process tabs.
            paramsBase21.Name = "";
            paramsBase21.ForceSave = true;
            int programsId = editor.Tabs.AppendTab(paramsBase21);

            ParamsBase paramsBase22 = new ParamsBase();
            paramsBase22.Name = ComponentNames.TITLE_SEPARATOR_5;
            paramsBase22.ForceSave = true;
            int programsId2 = editor.Tabs.AppendTab(paramsBase22);

            ParamsBase paramsBase23 = new ParamsBase();
            paramsBase23.Name = AutomatedProcessTypes.RUN_PROGRAM;
            paramsBase23.Img = listImages.Images[PluginImages.PLUGIN_INBOX];
            editor.Tabs.AppendTab(paramsBase23);

            ParamsBase paramsBase24 = new ParamsBase();
            paramsBase24.Name = AutomatedProcessTypes.SHELL_CMD;
            paramsBase24.Img = listImages.Images[PluginImages.PLUGIN_IMAGE_12];
            int shellId = editor.Tabs.AppendTab(paramsBase24);

            ParamsBase paramsBase25 = new ParamsBase();
            paramsBase25.Name = AutomatedProcessTypes.SCRIPT;
            paramsBase25.Img = listImages.Images[PluginImages.PLUGIN_IMAGE_13];
            int scriptId = editor.Tabs.AppendTab(paramsBase25);
        }

        /// <summary>
        /// Wired to editor.SelectionChanged in InitializeComponent; it forwards the notification
        /// unchanged.
        /// </summary>
        private void OnSelectionChanged()
        {
            // With no subscribers the event field is null, so invoking it unguarded would throw
            // NullReferenceException.
            if(SelectionChanged != null)
                SelectionChanged();
        }




    }
}
