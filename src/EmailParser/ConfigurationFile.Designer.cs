namespace EmailParser
{
    using System.Windows.Forms;
    using MailParser;
    public partial class ConfigurationFile : System.Windows.Forms.UserControl
    {
        System.Windows.Forms.ImageList listImages;
        	public System.Type SelectedObjectType
	{
		get
		{
			switch ( editor.SelectedObjectType )
        		{
                // Automated process types
                case AutomatedProcessTypes.STATIC_FIELD:
                    return typeof( global::EmailParser.Logic.AutomatedProcesses.AutomatedProcessStaticFields);

                case AutomatedProcessTypes.SHELL_CMD:
                    return typeof(global::EmailParser.Logic.AutomatedProcesses.AutomatedProcessRunShellCommand);

                case AutomatedProcessTypes.REPEAT:
                    return typeof(global::EmailParser.Logic.AutomatedProcesses.AutomatedProcessRepeat);

                case AutomatedProcessTypes.BIFURCATOR:
                    return typeof(global::EmailParser.Logic.AutomatedProcesses.AutomatedProcessBifurcator);

                case AutomatedProcessTypes.SAVE_EMAIL:
                    return typeof(global::EmailParser.Logic.AutomatedProcesses.AutomatedProcessEmailSaver);

                case AutomatedProcessTypes.SAVE_ATTACHMENT:
                    return typeof(global::EmailParser.Logic.AutomatedProcesses.AutomatedProcessAttachmentSaver);

                case AutomatedProcessTypes.FORWARD_EMAIL:
                    return typeof(global::EmailParser.Logic.AutomatedProcesses.AutomatedProcessEmailForward);

                case AutomatedProcessTypes.DELETE_EMAIL:
                    return typeof(global::EmailParser.Logic.AutomatedProcesses.AutomatedProcessEmailDeleter);

                case AutomatedProcessTypes.SEND_EMAIL:
                    return typeof(global::EmailParser.Logic.AutomatedProcesses.AutomatedProcessSendEmail);

                case AutomatedProcessTypes.SCRIPT:
                    return typeof(global::EmailParser.Logic.AutomatedProcesses.AutomatedProcessScript);

                case AutomatedProcessTypes.RUN_PROGRAM:
                    return typeof(global::EmailParser.Logic.AutomatedProcesses.AutomatedProcessRunExternalProgram);

                case AutomatedProcessTypes.SQL_SERVER:
                    return typeof(global::EmailParser.Logic.AutomatedProcesses.AutomatedProcessMsSQL);

                case AutomatedProcessTypes.TXT:
                    return typeof(global::EmailParser.Logic.AutomatedProcesses.AutomatedProcessTXT);

                case AutomatedProcessTypes.MYSQL:
                    return typeof(global::EmailParser.Logic.AutomatedProcesses.AutomatedProcessMySQL);

                case AutomatedProcessTypes.ODBC:
                    return typeof(global::EmailParser.Logic.AutomatedProcesses.AutomatedProcessODBC);

                // Excel Automated Processes
                case AutomatedProcessTypes.EXCEL_FILES:
                    return typeof(global::EmailParser.Logic.AutomatedProcesses.AutomatedProcessExcel);

                case AutomatedProcessTypes.EXCEL_FIND:
                    return typeof(global::EmailParser.Logic.AutomatedProcesses.AutomatedProcessExcelFind);

                case AutomatedProcessTypes.EXCEL_READ:
                    return typeof(global::EmailParser.Logic.AutomatedProcesses.AutomatedProcessExcelRead);

                case AutomatedProcessTypes.EXCEL_UPDATE:
                    return typeof(global::EmailParser.Logic.AutomatedProcesses.AutomatedProcessExcelUpdate);

                case AutomatedProcessTypes.EXCEL_DELETE:
                    return typeof(global::EmailParser.Logic.AutomatedProcesses.AutomatedProcessExcelDelete);
        		}

			return null;
		} 

		set
		{
            // Automated Process Types
            if (value == typeof(global::EmailParser.Logic.AutomatedProcesses.AutomatedProcessExcel))
                this.editor.SelectedObjectType = AutomatedProcessTypes.EXCEL_FILES;
            else
            if (value == typeof(global::EmailParser.Logic.AutomatedProcesses.AutomatedProcessExcelRead))
                this.editor.SelectedObjectType = AutomatedProcessTypes.EXCEL_READ;
            else
            if (value == typeof(global::EmailParser.Logic.AutomatedProcesses.AutomatedProcessExcelFind))
                this.editor.SelectedObjectType = AutomatedProcessTypes.EXCEL_FIND;
            else
            if (value == typeof(global::EmailParser.Logic.AutomatedProcesses.AutomatedProcessExcelUpdate))
                this.editor.SelectedObjectType = AutomatedProcessTypes.EXCEL_UPDATE;
            else
            if (value == typeof(global::EmailParser.Logic.AutomatedProcesses.AutomatedProcessExcelDelete))
                this.editor.SelectedObjectType = AutomatedProcessTypes.EXCEL_DELETE;
            else
            if (value == typeof(global::EmailParser.Logic.AutomatedProcesses.AutomatedProcessODBC))
                this.editor.SelectedObjectType = AutomatedProcessTypes.ODBC;
            else
            if (value == typeof(global::EmailParser.Logic.AutomatedProcesses.AutomatedProcessMySQL))
                this.editor.SelectedObjectType = AutomatedProcessTypes.MYSQL;
            else
            if (value == typeof(global::EmailParser.Logic.AutomatedProcesses.AutomatedProcessMsSQL))
                this.editor.SelectedObjectType = AutomatedProcessTypes.SQL_SERVER;
            else
            if (value == typeof(global::EmailParser.Logic.AutomatedProcesses.AutomatedProcessTXT))
                this.editor.SelectedObjectType = AutomatedProcessTypes.TXT;
            else
            if (value == typeof(global::EmailParser.Logic.AutomatedProcesses.AutomatedProcessRunExternalProgram))
                this.editor.SelectedObjectType = AutomatedProcessTypes.RUN_PROGRAM;
            else
            if (value == typeof(global::EmailParser.Logic.AutomatedProcesses.AutomatedProcessScript))
                this.editor.SelectedObjectType = AutomatedProcessTypes.SCRIPT;
            else
            if (value == typeof(global::EmailParser.Logic.AutomatedProcesses.AutomatedProcessSendEmail))
                this.editor.SelectedObjectType = AutomatedProcessTypes.SEND_EMAIL;
            else
            if (value == typeof(global::EmailParser.Logic.AutomatedProcesses.AutomatedProcessEmailDeleter))
                this.editor.SelectedObjectType = AutomatedProcessTypes.DELETE_EMAIL;
            else
            if (value == typeof(global::EmailParser.Logic.AutomatedProcesses.AutomatedProcessEmailForward))
                this.editor.SelectedObjectType = AutomatedProcessTypes.FORWARD_EMAIL;
            else
            if (value == typeof(global::EmailParser.Logic.AutomatedProcesses.AutomatedProcessAttachmentSaver))
                this.editor.SelectedObjectType = AutomatedProcessTypes.SAVE_ATTACHMENT;
            else
            if (value == typeof(global::EmailParser.Logic.AutomatedProcesses.AutomatedProcessEmailSaver))
                this.editor.SelectedObjectType = AutomatedProcessTypes.SAVE_EMAIL;
            else
            if (value == typeof(global::EmailParser.Logic.AutomatedProcesses.AutomatedProcessBifurcator))
                this.editor.SelectedObjectType = AutomatedProcessTypes.BIFURCATOR;
            else
            if (value == typeof(global::EmailParser.Logic.AutomatedProcesses.AutomatedProcessRepeat))
                this.editor.SelectedObjectType = AutomatedProcessTypes.REPEAT;
            else
            if (value == typeof(global::EmailParser.Logic.AutomatedProcesses.AutomatedProcessRunShellCommand))
                this.editor.SelectedObjectType = AutomatedProcessTypes.SHELL_CMD;
            else
            if (value == typeof(global::EmailParser.Logic.AutomatedProcesses.AutomatedProcessStaticFields))
                this.editor.SelectedObjectType = AutomatedProcessTypes.STATIC_FIELD;
		}
	}

	System.ComponentModel.IContainer components;
	MailParser.ObjectEditor editor;
	#region Component Designer generated code
	
	/// <summary> 
	/// Clean up any resources being used.
	/// </summary>
	protected override void Dispose( bool disposing )
	{
		if( disposing )
		{
			if (components != null) 
			{
				components.Dispose();
			}
		}
		base.Dispose( disposing );
	}
	
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( ConfigurationFile ) );
		this.listImages = new ImageList( this.components );
		this.editor = new MailParser.ObjectEditor();
		this.SuspendLayout();

		listImages.ImageStream = (ImageListStreamer)resources.GetObject( ResourceKeys.IMGL_IMAGELIST1 );
		listImages.TransparentColor = System.Drawing.Color.Transparent;

		listImages.Images.SetKeyName( 0 , PluginImages.PLUGIN_DEFAULT );
		listImages.Images.SetKeyName( 1 , PluginImages.PLUGIN_INBOX );
		listImages.Images.SetKeyName( 2 , PluginImages.PLUGIN_OUTBOX );
		listImages.Images.SetKeyName( 3 , PluginImages.PLUGIN_SENTBOX );
		listImages.Images.SetKeyName( 4 , PluginImages.PLUGIN_TRASHBIN );
		listImages.Images.SetKeyName( 5 , PluginImages.PLUGIN_DRAFTS );
		listImages.Images.SetKeyName( 6 , PluginImages.PLUGIN_FLAGS );
		listImages.Images.SetKeyName( 7 , PluginImages.PLUGIN_ADDRESS_BOOK );
		listImages.Images.SetKeyName( 8 , PluginImages.PLUGIN_CALENDAR );
		listImages.Images.SetKeyName( 9 , PluginImages.PLUGIN_TASK_BOX );
		listImages.Images.SetKeyName( 10 , PluginImages.PLUGIN_NOTE_BOX );
		listImages.Images.SetKeyName( 11 , PluginImages.PLUGIN_JOURNAL_BOX );
		listImages.Images.SetKeyName( 12 , PluginImages.PLUGIN_IMAGE_12 );
		listImages.Images.SetKeyName( 13 , PluginImages.PLUGIN_IMAGE_13 );
		listImages.Images.SetKeyName( 14 , PluginImages.PLUGIN_IMAGE_14 );

		editor.AutoSize = true;
		editor.AutoSizeMode = AutoSizeMode.GrowAndShrink;
		editor.Dock = DockStyle.Fill;
		editor.Location = new System.Drawing.Point( 0, 0 );
		editor.Margin = new Padding(0);
		editor.Name = ComponentNames.CTRL_EDITOR1;
		editor.SelectedObjectType = string.Empty;
		editor.SelectedTabIndex = 0;
		editor.TabIndex = 0;
		editor.SelectionChanged += new MailParser.ObjectEditor.SelectionChangedEventHandler( this.OnSelectionChanged );
		editor.Size = new System.Drawing.Size( 329, 42 );


		this.AutoScaleMode = AutoScaleMode.Inherit;
		this.AutoSize = true;
		this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
		this.Controls.Add( editor );
		this.Name = ComponentNames.CTRL_CONFIGURATION_FILE;
		this.Size = new System.Drawing.Size( 329, 42 );
		this.ResumeLayout( false );
		this.PerformLayout();
	}

	
	#endregion
}
}
