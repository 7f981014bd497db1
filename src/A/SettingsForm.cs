/*
 * A settings dialog that fills its controls from the static VS store and from
 * EmailParser.Properties.Settings.Default in the constructor. Checkbox, combo and value-change
 * handlers keep dependent controls enabled or disabled and relabelled while the user edits.
 * saveToSettings writes every control back; both the OK button and a confirmed export call it, so
 * neither path loses the user's current selections. A BackgroundWorker sums file sizes off the UI
 * thread and appends the total to the export-data checkbox text. The About tab shows a build time
 * read from the COFF header of the running assembly file.
 */
namespace A
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using B = EmailParser.EditSignatureDialog;
    using L = EmailParser.TextInputForm;

    /// <summary>Summary description for SettingsForm.</summary>
    public class SettingsForm : Form
    {
        /// <summary>Owner form.</summary>
        private NW _mainForm = null;

        /// <summary>Whether CTRL key is currently held down.</summary>
        private bool _controlDown = false;

        /// <summary>Required designer variable.</summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Holds the run-schedule interval in the unit picked in _comboRunScheduleUpMins: plain
        /// minutes at index 0, hours at index 1. The designer limits it to 1..1440, and
        /// secureScheduleCombobox raises the minimum to 5 in minutes mode.
        /// </summary>
        private System.Windows.Forms.NumericUpDown _radioNUpMinsRunSchedule;
        private System.Windows.Forms.CheckBox _radioCheckRunSchedule;
        private System.Windows.Forms.CheckBox _checkRunParserOnStart;
        private System.Windows.Forms.CheckBox _checkClearOutputBeforeRun;
        private System.Windows.Forms.TabControl _tabControl;
        private System.Windows.Forms.TabPage _tabGeneral;
        private System.Windows.Forms.TabPage _tabFiles;
        private System.Windows.Forms.TabPage _tabAdvanced;
        private System.Windows.Forms.Button _buttonExport;
        private System.Windows.Forms.Button _buttonImport;
        private System.Windows.Forms.TabPage _tabAbout;
        private System.Windows.Forms.PictureBox _pictureIcon;
        private System.Windows.Forms.LinkLabel _linkFeedback;
        private System.Windows.Forms.LinkLabel _linkWebsite;
        private System.Windows.Forms.Label _labelCopyright;
        private System.Windows.Forms.Label _labelAppVersion;
        private System.Windows.Forms.CheckBox _checkSaveToText;
        private System.Windows.Forms.TextBox _filesEditTextFile;
        private System.Windows.Forms.Label _filesLabelTextFileColumnNames;
        private System.Windows.Forms.Button _filesButtonTextFileBrowse;
        /// <summary>
        /// Column count for the text output, limited by the designer to 1..250; the constructor
        /// relies on these bounds to validate VS.T.
        /// </summary>
        private System.Windows.Forms.NumericUpDown _filesNumTextFileColumnNames;
        private System.Windows.Forms.Label _labelTextFileColumnNames;
        private System.Windows.Forms.Button _filesButtonTextFileOpen;
        private System.Windows.Forms.Label _labelBuildDate;
        private System.Windows.Forms.FolderBrowserDialog _folderBrowserDialog;
        private System.Windows.Forms.LinkLabel _linkSwitchToPRO;
        private System.Windows.Forms.Label _labelSwitchToPRO;
        private System.Windows.Forms.CheckBox _checkMinimizeToTray;
        private System.Windows.Forms.CheckBox _checkStartMinimizedInSystemTray;
        /// <summary>
        /// Index 0 means the number box is in minutes and index 1 means hours; saveToSettings
        /// multiplies by 60 for index 1.
        /// </summary>
        private System.Windows.Forms.ComboBox _comboRunScheduleUpMins;
        private System.Windows.Forms.GroupBox _groupImport;
        private System.Windows.Forms.RadioButton _radioImportAdd;
        private System.Windows.Forms.RadioButton _radioImportReplace;
        private System.Windows.Forms.GroupBox _groupExport;
        private System.Windows.Forms.CheckBox _checkExportData;
        private System.Windows.Forms.CheckBox _checkExportSettings;
        private System.Windows.Forms.CheckBox _checkExportExtra;
        private System.Windows.Forms.CheckBox _checkRunProcessAfterLoad;
        private System.Windows.Forms.CheckBox _trayCheckShowIcon;
        /// <summary>
        /// Three positions, 0..2 (Maximum is 2 in the designer), that map one to one onto VS.C.
        /// </summary>
        private System.Windows.Forms.TrackBar _trackBarVisibilityStates;
        private System.Windows.Forms.Label _labelTrackBarVisibilityState;
        private System.Windows.Forms.TableLayoutPanel _tableMain;
        private System.Windows.Forms.FlowLayoutPanel _flowButtons;
        private System.Windows.Forms.Button _buttonOk;
        private System.Windows.Forms.Button _buttonCancel;
        private System.Windows.Forms.FlowLayoutPanel _flowGeneral;
        private System.Windows.Forms.FlowLayoutPanel _flowRunSchedule;
        private System.Windows.Forms.FlowLayoutPanel _flowSwitchToPRO;
        private System.Windows.Forms.FlowLayoutPanel _flowTrackBar;
        private System.Windows.Forms.FlowLayoutPanel _flowTextFileColumns;
        private System.Windows.Forms.FlowLayoutPanel _flowTextFileButtons;
        private System.Windows.Forms.FlowLayoutPanel _flowImport;
        private System.Windows.Forms.Label _labelImportHint;
        private System.Windows.Forms.FlowLayoutPanel _flowExport;
        private System.Windows.Forms.FlowLayoutPanel _flowAbout;
        private System.Windows.Forms.FlowLayoutPanel _flowAboutText;
        private System.Windows.Forms.TableLayoutPanel _tableFiles;
        private System.Windows.Forms.TableLayoutPanel _tableAdvanced;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="mainForm">Owner form sending call.</param>
        public SettingsForm(NW mainForm, bool isProVersion)
        {
            //
            // Required for Windows Form Designer support
            //
            this.InitializeComponent();

            // remember my owner
            _mainForm = mainForm;

            // general

            // run schedule
            if (VS.B)
            {
                // Changing Checked raises CheckedChanged, which runs secureScheduleEnabled and
                // sets the combo's Enabled along with the number box.
                this._radioCheckRunSchedule.Checked = true;
                this._radioNUpMinsRunSchedule.Enabled = true;
            }
            else
            {
                this._radioCheckRunSchedule.Checked = false;
                this._radioNUpMinsRunSchedule.Enabled = false;
            }

            // run process after load
            this._checkRunProcessAfterLoad.Checked = VS.S;

            // files
            if (VS.J)
            {
                // Turning this on raises CheckedChanged, so switchTextFileToColumnOptions also
                // runs and rechecks the open button against the file on disk.
                this._checkSaveToText.Checked = true;
                this._filesEditTextFile.Enabled = true;
                this._filesButtonTextFileBrowse.Enabled = true;
                this._labelTextFileColumnNames.Enabled = true;
                this._filesNumTextFileColumnNames.Enabled = true;
                this._filesLabelTextFileColumnNames.Enabled = true;
                this._filesButtonTextFileOpen.Enabled = true;
            }
            else
            {
                this._checkSaveToText.Checked = false;
                this._filesEditTextFile.Enabled = false;
                this._filesButtonTextFileBrowse.Enabled = false;
                this._labelTextFileColumnNames.Enabled = false;
                this._filesNumTextFileColumnNames.Enabled = false;
                this._filesLabelTextFileColumnNames.Enabled = false;
                this._filesButtonTextFileOpen.Enabled = false;
            }
            // The upgrade label and link are shown only when the caller passes false.
            if (isProVersion)
            {
                this._labelSwitchToPRO.Visible = false;
                this._linkSwitchToPRO.Visible = false;
            }
            else
            {
                this._labelSwitchToPRO.Visible = true;
                this._linkSwitchToPRO.Visible = true;
            }

            // Assigning Text raises TextChanged, so switchTextFileOpenOnOff sets the open button
            // from File.Exists on this path, after the block above has set it.
            this._filesEditTextFile.Text = VS.E;

            // NumericUpDown.Value throws ArgumentOutOfRangeException outside Minimum..Maximum
            // (1..250). For example, a stored 0 or 300 is reset to 4, and that 4 is also written
            // back into VS.T.
            if ((decimal)VS.T < this._filesNumTextFileColumnNames.Minimum ||
                (decimal)VS.T > this._filesNumTextFileColumnNames.Maximum)
            {
                VS.T = 4;
            }
            this._filesNumTextFileColumnNames.Value = VS.T;

            // schedule
            if (VS.D % 60 == 0)
            {
                // Whole hours are shown in hours: VS.D = 120 selects index 1 and shows 2. The
                // index is set before the value so that secureScheduleCombobox has already set the
                // minimum.
                this._comboRunScheduleUpMins.SelectedIndex = 1;

                this._radioNUpMinsRunSchedule.Value = VS.D / 60;
            }
            else
            {
                // Any other minute count is shown as is: VS.D = 45 selects index 0,
                // secureScheduleCombobox raises the minimum to 5, and the box shows 45.
                this._comboRunScheduleUpMins.SelectedIndex = 0;

                this._radioNUpMinsRunSchedule.Value = VS.D;
            }
            // Called directly because ValueChanged does not fire when the loaded value equals the
            // designer's initial 1, yet the item texts must still match the value.
            this.indicateScheduleUnits(null, null);
            // tray
            this._checkClearOutputBeforeRun.Checked = EmailParser.Properties.Settings.Default.ClearOutputBeforeEachRun;
            this._checkRunParserOnStart.Checked = EmailParser.Properties.Settings.Default.RunOnStart;
            this._checkMinimizeToTray.Checked = EmailParser.Properties.Settings.Default.MinimizeToSystemTray;
            this._checkStartMinimizedInSystemTray.Checked = EmailParser.Properties.Settings.Default.StartMinimizedInSystemTray;

            // about
            Version version = this.GetType().Assembly.GetName().Version;
            // Only Major and Minor appear; the Build and Revision parts of the assembly version
            // are left out.
            this._labelAppVersion.Text = String.Concat(VG.W(25326), version.Major.ToString(), VG.W(110), version.Minor.ToString());
            DateTime buildTime = LoadBuildTime(Assembly.GetExecutingAssembly());
            // The designer text of the label serves as a composite format string, and its
            // placeholders take a VG.W string and the year of the build time.
            this._labelCopyright.Text = String.Format(this._labelCopyright.Text, VG.W(2335), buildTime.Year);
            this._labelBuildDate.Text = String.Concat(VG.W(25355), buildTime.ToString());

            // tray icon
            if (VS.V)
            {
                // The visibility trackbar and its label are usable only while the show-icon
                // checkbox is on; later toggles go through switchTrayGadgetStateTrackbarOnOff.
                this._trackBarVisibilityStates.Enabled = true;
                this._labelTrackBarVisibilityState.Enabled = true;
                this._trayCheckShowIcon.Checked = true;
            }
            else
            {
                this._trackBarVisibilityStates.Enabled = false;
                this._labelTrackBarVisibilityState.Enabled = false;
                this._trayCheckShowIcon.Checked = false;
            }
            // VS.C values other than 0 and 1 fall back to position 2, which keeps the trackbar
            // value inside its 0..2 range.
            switch (VS.C)
            {
                case 0:
                    this._trackBarVisibilityStates.Value = 0;
                    this._labelTrackBarVisibilityState.Text = VG.W(21543);
                    break;
                case 1:
                    this._trackBarVisibilityStates.Value = 1;
                    this._labelTrackBarVisibilityState.Text = VG.W(21558);
                    break;
                default: // 2 or something invalid... safe side, create a default
                    this._trackBarVisibilityStates.Value = 2;
                    this._labelTrackBarVisibilityState.Text = VG.W(21565);
                    break;
            }

            // The worker is not kept in a field. DoWork runs LoadSizes on a pool thread.
            // RunWorkerCompleted runs SubmitSizes back on the UI thread, so the worker must be
            // started from the form's thread for SubmitSizes to touch controls safely.
            System.ComponentModel.BackgroundWorker worker = new System.ComponentModel.BackgroundWorker();
            worker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.LoadSizes);
            worker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.SubmitSizes);
            worker.RunWorkerAsync();
        }

        /// <summary>
        /// Adds up the byte lengths of every file that matches either of two search patterns
        /// anywhere under VS.Z(). Any exception, such as a missing folder or denied access, is
        /// swallowed and leaves e.Result null.
        /// </summary>
        private void LoadSizes(object sender, DoWorkEventArgs e)
        {
            try
            {
                double di = 0;

                // AllDirectories walks every subfolder, so the cost grows with the size of the
                // tree; this is why the work runs in the background.
                string[] files = Directory.GetFiles(VS.Z(), VG.W(20387), SearchOption.AllDirectories);
                foreach (string file in files)
                    di += new FileInfo(file).Length;

                files = Directory.GetFiles(VS.Z(), VG.W(20398), SearchOption.AllDirectories);
                foreach (string file in files)
                    di += new FileInfo(file).Length;

                e.Result = di;
            }
            catch { /* This is only a helper function, no parsing! */ }
        }

        /// <summary>
        /// Runs on the UI thread after LoadSizes. A null result from a failed scan fails the type
        /// test, so the label is left unchanged.
        /// </summary>
        private void SubmitSizes(object sender, RunWorkerCompletedEventArgs e)
        {
            if (!(e.Result is double))
                return;

            // Four unit texts, indexed by how many times the total was divided by 1024.
            string[] sizes = { VG.W(20409), VG.W(20412), VG.W(20417), VG.W(20422) };
            double len = (double)e.Result;
            int order = 0;
            // Example: 3,500,000 bytes becomes 3417.97 after one division and 3.34 after two, so
            // order is 2. The order + 1 < Length test stops at the last unit even if the value is
            // still at least 1024.
            while (len >= 1024D && order + 1 < sizes.Length)
            {
                order++;
                len = len / 1024D;
            }

            String result = String.Format(VG.W(20427), len, sizes[order]);

            CheckBox label = this._checkExportData;
            // The formatted size is appended to the existing text, so this happens once per form
            // instance because only one worker is started.
            label.Text = String.Concat(label.Text, VG.W(20452), result, VG.W(20457));
        }

        // save form into settings
        private void saveToSettings()
        {
            // run schedule
            VS.B = this._radioCheckRunSchedule.Checked;
            // These values go straight into VS. Every caller of this method, OK and export,
            // therefore changes the live settings.
            VS.S = this._checkRunProcessAfterLoad.Checked;
            // Inverse of the constructor mapping: index 0 stores minutes unchanged, and index 1
            // stores hours times 60, so 3 hours is stored as 180 and loads back as 3 hours.
            if (this._comboRunScheduleUpMins.SelectedIndex == 0)
            {
                VS.D = (int)this._radioNUpMinsRunSchedule.Value;
            }
            else
            {
                VS.D = ((int)this._radioNUpMinsRunSchedule.Value * 60);
            }


            // system
            EmailParser.Properties.Settings.Default.RunOnStart = this._checkRunParserOnStart.Checked;
            EmailParser.Properties.Settings.Default.MinimizeToSystemTray = this._checkMinimizeToTray.Checked;
            EmailParser.Properties.Settings.Default.StartMinimizedInSystemTray = this._checkStartMinimizedInSystemTray.Checked;
            EmailParser.Properties.Settings.Default.ClearOutputBeforeEachRun = this._checkClearOutputBeforeRun.Checked;

            // files
            VS.J = this._checkSaveToText.Checked;
            VS.E = this._filesEditTextFile.Text;
            // Falls back to 4, as the constructor does, if converting the decimal value to int
            // throws.
            try
            {
                VS.T = (int)this._filesNumTextFileColumnNames.Value;
            }
            catch
            {
                VS.T = 4;
            }

            // tray icon
            VS.V = this._trayCheckShowIcon.Checked;
            // Positions 0 and 1 map directly to VS.C; anything else maps to 2.
            switch (this._trackBarVisibilityStates.Value)
            {
                case 0:
                    VS.C = 0;
                    break;
                case 1:
                    VS.C = 1;
                    break;
                default:
                    VS.C = 2;
                    break;
            }
        }

        // okay
        private void processOk(object sender, EventArgs e)
        {
            // save everything
            saveToSettings();

            // close
            this.Close();

            // The caller of ShowDialog sees OK only on this path; every control has already been
            // written back by saveToSettings.
            DialogResult = DialogResult.OK;
        }

        // cancel
        private void processCancel(object sender, EventArgs e)
        {
            // Nothing is saved here. Changes written earlier by a confirmed export stay in VS even
            // after Cancel. _buttonCancel is also the form's CancelButton, so pressing Escape
            // clicks it and reaches this handler.
            DialogResult = DialogResult.Cancel;

            // close
            this.Close();
        }


        // =============
        // Run Schedule
        // =============

        // adapt available options according to if run schedule is desired
        private void secureScheduleEnabled(object sender, EventArgs e)
        {
            // enable run schedule options
            if (this._radioCheckRunSchedule.Checked)
            {
                // Wired to the schedule checkbox's CheckedChanged; the number box and the unit
                // combo are enabled and disabled together.
                this._radioNUpMinsRunSchedule.Enabled = true;
                this._comboRunScheduleUpMins.Enabled = true;
            }
            else
            {
                this._radioNUpMinsRunSchedule.Enabled = false;
                this._comboRunScheduleUpMins.Enabled = false;
            }
        }

        /// <summary>
        /// Minutes mode enforces at least 5. The value is raised first: switching from hours with 2
        /// sets the box to 5 minutes. Hours mode lowers the minimum to 1 and keeps the number, so 5
        /// minutes becomes 5 hours.
        /// </summary>
        private void secureScheduleCombobox(object sender, EventArgs e)
        {
            if (this._comboRunScheduleUpMins.SelectedIndex == 0)
            {
                if ((int)this._radioNUpMinsRunSchedule.Value < 5)
                {
                    this._radioNUpMinsRunSchedule.Value = new decimal(5);
                }

                this._radioNUpMinsRunSchedule.Minimum = new decimal(5);
            }
            else
            {
                this._radioNUpMinsRunSchedule.Minimum = decimal.One;
            }
        }

        /// <summary>
        /// Wired to the number box's ValueChanged. It rewrites both combo items in place, one text
        /// pair for a value of exactly 1 and another for any other value.
        /// </summary>
        private void indicateScheduleUnits(object sender, EventArgs e)
        {
            if (this._radioNUpMinsRunSchedule.Value == decimal.One)
            {
                this._comboRunScheduleUpMins.Items[0] = VG.W(21105);
                this._comboRunScheduleUpMins.Items[1] = VG.W(21118);
            }
            else
            {
                this._comboRunScheduleUpMins.Items[0] = VG.W(21131);
                this._comboRunScheduleUpMins.Items[1] = VG.W(21146);
            }
        }


        // =============
        // Text File
        // =============

        private void switchTextFileToColumnOptions(object sender, EventArgs e)
        {
            // enable specific options
            if (this._checkSaveToText.Checked)
            {
                this._filesEditTextFile.Enabled = true;
                this._filesButtonTextFileBrowse.Enabled = true;
                this._labelTextFileColumnNames.Enabled = true;
                this._filesNumTextFileColumnNames.Enabled = true;
                this._filesLabelTextFileColumnNames.Enabled = true;
                this._filesButtonTextFileOpen.Enabled = true;
                // After enabling the group, the open button is rechecked so that it stays disabled
                // when the path does not exist.
                switchTextFileOpenOnOff(null, null);
            }
            else
            {
                this._filesEditTextFile.Enabled = false;
                this._filesButtonTextFileBrowse.Enabled = false;
                this._labelTextFileColumnNames.Enabled = false;
                this._filesNumTextFileColumnNames.Enabled = false;
                this._filesLabelTextFileColumnNames.Enabled = false;
                this._filesButtonTextFileOpen.Enabled = false;
            }
        }

        // pick file
        private void setTextFileDestination(object sender, EventArgs e)
        {
            // Only the chosen path is stored in the text box; nothing is written to the file.
            // OverwritePrompt is off because choosing an existing file is a normal choice.
            SaveFileDialog fileBrowser = new SaveFileDialog();

            try
            {
                fileBrowser.Filter = VG.W(20460);
                fileBrowser.FilterIndex = 1;
                fileBrowser.RestoreDirectory = true;
                fileBrowser.OverwritePrompt = false;

                if (fileBrowser.ShowDialog() == DialogResult.OK)
                {
                    this._filesEditTextFile.Text = fileBrowser.FileName;
                }
            }
            finally
            {
                if (fileBrowser != null)
                    fileBrowser.Dispose();
            }
        }

        /// <summary>
        /// Wired to TextChanged. File.Exists returns false rather than throwing for an empty or
        /// malformed path, so partial typing only disables the button.
        /// </summary>
        private void switchTextFileOpenOnOff(object sender, EventArgs e)
        {
            if (File.Exists(this._filesEditTextFile.Text))
            {
                this._filesButtonTextFileOpen.Enabled = true;
            }
            else
            {
                this._filesButtonTextFileOpen.Enabled = false;
            }
        }

        /// <summary>
        /// Process.Start on a file path opens it with the shell's associated program; any failure
        /// is ignored and the dialog stays open.
        /// </summary>
        private void launchTextFile(object sender, EventArgs e)
        {
            try
            {
                Process.Start(this._filesEditTextFile.Text);
            }
            catch
            {
            }
        }


        // =============
        // Export / Import
        // =============

        private void onButtonExportClick(object sender, System.EventArgs e)
        {
            // Stays empty unless Ctrl is held when the button is clicked.
            string info = "";

            // _controlDown is kept by onKeyDown and onKeyUp, which see keys first because
            // KeyPreview is on.
            if (_controlDown)
            {
                L selectionForm = new L();
                try
                {
                    selectionForm.ShowDialog();

                    // U is read after the dialog closes, whatever button closed it.
                    info = selectionForm.U;
                }
                finally
                {
                    if (selectionForm != null)
                        selectionForm.Dispose();
                }
            }

            SaveFileDialog fileBrowser = new SaveFileDialog();

            try
            {
                fileBrowser.Filter = VG.W(20553);
                fileBrowser.FilterIndex = 1;
                fileBrowser.RestoreDirectory = true;
                fileBrowser.CheckFileExists = false;
                fileBrowser.OverwritePrompt = true;
                fileBrowser.Title = VG.W(20709);

                // A cancelled file dialog leaves VS untouched; saving happens only after a path is
                // confirmed.
                if (fileBrowser.ShowDialog() == DialogResult.OK)
                {
                    // the export shows the CURRENT selections, even if they weren't applied yet
                    saveToSettings(); // save everything

                    // Receives the target path, the data and settings checkbox states and the
                    // optional info text, after VS already holds the current selections.
                    B exportForm = new B(fileBrowser.FileName, this._checkExportData.Checked, this._checkExportSettings.Checked, info);
                    try
                    {
                        exportForm.ShowDialog();
                    }
                    finally
                    {
                        if (exportForm != null)
                            exportForm.Dispose();
                    }
                }
            }
            finally
            {
                if (fileBrowser != null)
                    fileBrowser.Dispose();
            }
        }

        /// <summary>
        /// CheckFileExists is off, so the dialog also returns a name that does not exist; that path
        /// goes unchecked to VS.YW.
        /// </summary>
        private void onButtonImportClick(object sender, System.EventArgs e)
        {
            OpenFileDialog fileBrowser = new OpenFileDialog();

            try
            {
                fileBrowser.Filter = VG.W(20764);
                fileBrowser.FilterIndex = 1;
                fileBrowser.RestoreDirectory = true;
                fileBrowser.CheckFileExists = false;
                fileBrowser.Title = VG.W(20914);

                if (fileBrowser.ShowDialog() == DialogResult.OK)
                {
                    // The second argument is true unless the add option is selected; the replace
                    // radio button is checked by default.
                    string imported = VS.YW(fileBrowser.FileName, !this._radioImportAdd.Checked);
                    if (imported.Length > 0)
                    {
                        // Called only when VS.YW returns a non-empty string; VY below runs after
                        // every confirmed import.
                        _mainForm.XY(imported);
                    }
                    _mainForm.VY();
                }
            }
            finally
            {
                if (fileBrowser != null)
                    fileBrowser.Dispose();
            }
        }


        // =============
        // Files
        // =============

        private DateTime LoadBuildTime(Assembly thisAss)
        {
            DateTime compileTime;
            if (File.Exists(thisAss.Location))
            {
                // IMAGE_FILE_HEADER marshals to 20 bytes (2+2+4+4+4+2+2). Max with 4 keeps the
                // buffer large enough for the 4-byte reads as well.
                byte[] b = new byte[Math.Max(Marshal.SizeOf(typeof(IMAGE_FILE_HEADER)), 4)];

                //load the Assembly
                using (FileStream ass = new FileStream(thisAss.Location, FileMode.Open, FileAccess.Read))
                {
                    // the offset of the NT headers is stored 60 bytes from header start
                    ass.Position = 60;
                    // Offset 60 of the DOS header holds the 32-bit offset of the PE signature,
                    // read here as little-endian by BitConverter.
                    ass.Read(b, 0, 4);
                    ass.Position = BitConverter.ToInt32(b, 0);

                    // go past the PE identifier signature, which is 4 bytes long
                    int bytesRead = ass.Read(b, 0, 4);
                    // Overwrites the 4-byte signature just read with the 20-byte COFF file header
                    // that follows it.
                    ass.Read(b, 0, b.Length); // now take the image file header after that
                }

                //convert the Header of Image file Header(byte) to a Structure
                GCHandle hb = GCHandle.Alloc(b, GCHandleType.Pinned);

                //this is the Image file Header
                IMAGE_FILE_HEADER hdr;

                try
                {
                    // The buffer is pinned so that its address stays fixed while PtrToStructure
                    // copies the bytes into the struct in field order.
                    hdr = (IMAGE_FILE_HEADER)
                            Marshal.PtrToStructure(
                            hb.AddrOfPinnedObject(),
                            typeof(IMAGE_FILE_HEADER));
                    // TimeDateStamp counts seconds from the 1970 base in UTC; a stamp of 86400 is
                    // one day past it. Multiplying the uint by the long TicksPerSecond is done in
                    // 64 bits, so it cannot overflow.
                    compileTime = TimeZone.CurrentTimeZone.ToLocalTime(
                            new DateTime(1970, 1, 1) +
                            new TimeSpan(hdr.TimeDateStamp * TimeSpan.TicksPerSecond));
                }
                finally
                {
                    // Freed in finally so that the pinned handle is released even if marshalling
                    // throws.
                    hb.Free();
                }

                return compileTime;
            }

            return new DateTime();
        }

        // This is the Image Header private Structure
#pragma warning disable 169
        private struct IMAGE_FILE_HEADER
        {
            /// <summary>
            /// Field order and widths must match the on-disk COFF header, because PtrToStructure
            /// maps these bytes sequentially. TimeDateStamp is the only field read.
            /// </summary>
            public UInt16 Machine;
            public UInt16 NumberOfSections;
            public UInt32 TimeDateStamp;
            public UInt32 PointerToSymbolTable;
            public UInt32 NumberOfSymbols;
            public UInt16 SizeOfOptionalHeader;
            public UInt16 Characteristics;
        }
#pragma warning restore 169


        // =============
        // UI
        // =============

        private void onKeyDown(object sender, KeyEventArgs e)
        {
            // Only the Control key itself is tracked; other keys pressed while it is held leave
            // the flag unchanged.
            if (e.KeyCode == Keys.ControlKey)
            {
                _controlDown = true;
            }
        }

        private void onKeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.ControlKey)
            {
                _controlDown = false;
            }
        }

        // about

        private void processWebsiteClick(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start(VG.W(20967));
        }

        private void sendFeedback(Object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start(VG.W(16048));
        }

        private void switchToProClick(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start(VG.W(21367));
        }

        // tray
        private void onTrackBarStateChange(object sender, EventArgs e)
        {
            // text updates
            switch (this._trackBarVisibilityStates.Value)
            {
                // Wired to Scroll; the same three texts as in the constructor. Value is bounded
                // 0..2, so the default branch only mirrors case 2.
                case 0:
                    this._labelTrackBarVisibilityState.Text = VG.W(21543);
                    break;
                case 1:
                    this._labelTrackBarVisibilityState.Text = VG.W(21558);
                    break;
                case 2:
                    this._labelTrackBarVisibilityState.Text = VG.W(21565);
                    break;
                default:
                    this._labelTrackBarVisibilityState.Text = VG.W(21565);
                    break;
            }
        }

        private void switchTrayGadgetStateTrackbarOnOff(object sender, EventArgs e)
        {
            // enable trackbar options
            if (this._trayCheckShowIcon.Checked)
            {
                // Wired to the show-icon checkbox; the trackbar position is kept while disabled
                // and is still saved by saveToSettings.
                this._trackBarVisibilityStates.Enabled = true;
                this._labelTrackBarVisibilityState.Enabled = true;
            }
            else
            {
                this._trackBarVisibilityStates.Enabled = false;
                this._labelTrackBarVisibilityState.Enabled = false;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components holds designer-created components; the child controls are disposed by
            // base.Dispose through the Controls collection.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this._radioNUpMinsRunSchedule = new System.Windows.Forms.NumericUpDown();
            this._radioCheckRunSchedule = new System.Windows.Forms.CheckBox();
            this._checkRunParserOnStart = new System.Windows.Forms.CheckBox();
            this._checkClearOutputBeforeRun = new System.Windows.Forms.CheckBox();
            this._tabControl = new System.Windows.Forms.TabControl();
            this._tabGeneral = new System.Windows.Forms.TabPage();
            this._flowGeneral = new System.Windows.Forms.FlowLayoutPanel();
            this._flowRunSchedule = new System.Windows.Forms.FlowLayoutPanel();
            this._comboRunScheduleUpMins = new System.Windows.Forms.ComboBox();
            this._flowSwitchToPRO = new System.Windows.Forms.FlowLayoutPanel();
            this._labelSwitchToPRO = new System.Windows.Forms.Label();
            this._linkSwitchToPRO = new System.Windows.Forms.LinkLabel();
            this._checkStartMinimizedInSystemTray = new System.Windows.Forms.CheckBox();
            this._checkMinimizeToTray = new System.Windows.Forms.CheckBox();
            this._checkRunProcessAfterLoad = new System.Windows.Forms.CheckBox();
            this._trayCheckShowIcon = new System.Windows.Forms.CheckBox();
            this._flowTrackBar = new System.Windows.Forms.FlowLayoutPanel();
            this._trackBarVisibilityStates = new System.Windows.Forms.TrackBar();
            this._labelTrackBarVisibilityState = new System.Windows.Forms.Label();
            this._tabFiles = new System.Windows.Forms.TabPage();
            this._tableFiles = new System.Windows.Forms.TableLayoutPanel();
            this._flowTextFileButtons = new System.Windows.Forms.FlowLayoutPanel();
            this._filesButtonTextFileBrowse = new System.Windows.Forms.Button();
            this._filesButtonTextFileOpen = new System.Windows.Forms.Button();
            this._flowTextFileColumns = new System.Windows.Forms.FlowLayoutPanel();
            this._labelTextFileColumnNames = new System.Windows.Forms.Label();
            this._filesNumTextFileColumnNames = new System.Windows.Forms.NumericUpDown();
            this._filesLabelTextFileColumnNames = new System.Windows.Forms.Label();
            this._filesEditTextFile = new System.Windows.Forms.TextBox();
            this._checkSaveToText = new System.Windows.Forms.CheckBox();
            this._tabAdvanced = new System.Windows.Forms.TabPage();
            this._tableAdvanced = new System.Windows.Forms.TableLayoutPanel();
            this._groupExport = new System.Windows.Forms.GroupBox();
            this._flowExport = new System.Windows.Forms.FlowLayoutPanel();
            this._buttonExport = new System.Windows.Forms.Button();
            this._checkExportSettings = new System.Windows.Forms.CheckBox();
            this._checkExportData = new System.Windows.Forms.CheckBox();
            this._checkExportExtra = new System.Windows.Forms.CheckBox();
            this._groupImport = new System.Windows.Forms.GroupBox();
            this._flowImport = new System.Windows.Forms.FlowLayoutPanel();
            this._buttonImport = new System.Windows.Forms.Button();
            this._radioImportReplace = new System.Windows.Forms.RadioButton();
            this._radioImportAdd = new System.Windows.Forms.RadioButton();
            this._labelImportHint = new System.Windows.Forms.Label();
            this._tabAbout = new System.Windows.Forms.TabPage();
            this._flowAbout = new System.Windows.Forms.FlowLayoutPanel();
            this._pictureIcon = new System.Windows.Forms.PictureBox();
            this._flowAboutText = new System.Windows.Forms.FlowLayoutPanel();
            this._labelAppVersion = new System.Windows.Forms.Label();
            this._labelCopyright = new System.Windows.Forms.Label();
            this._linkWebsite = new System.Windows.Forms.LinkLabel();
            this._linkFeedback = new System.Windows.Forms.LinkLabel();
            this._labelBuildDate = new System.Windows.Forms.Label();
            this._folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this._tableMain = new System.Windows.Forms.TableLayoutPanel();
            this._flowButtons = new System.Windows.Forms.FlowLayoutPanel();
            this._buttonOk = new System.Windows.Forms.Button();
            this._buttonCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this._radioNUpMinsRunSchedule)).BeginInit();
            this._tabControl.SuspendLayout();
            this._tabGeneral.SuspendLayout();
            this._flowGeneral.SuspendLayout();
            this._flowRunSchedule.SuspendLayout();
            this._flowSwitchToPRO.SuspendLayout();
            this._flowTrackBar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._trackBarVisibilityStates)).BeginInit();
            this._tabFiles.SuspendLayout();
            this._tableFiles.SuspendLayout();
            this._flowTextFileButtons.SuspendLayout();
            this._flowTextFileColumns.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._filesNumTextFileColumnNames)).BeginInit();
            this._tabAdvanced.SuspendLayout();
            this._tableAdvanced.SuspendLayout();
            this._groupExport.SuspendLayout();
            this._flowExport.SuspendLayout();
            this._groupImport.SuspendLayout();
            this._flowImport.SuspendLayout();
            this._tabAbout.SuspendLayout();
            this._flowAbout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._pictureIcon)).BeginInit();
            this._flowAboutText.SuspendLayout();
            this._tableMain.SuspendLayout();
            this._flowButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // _radioNUpMinsRunSchedule
            // 
            this._radioNUpMinsRunSchedule.AutoSize = true;
            this._radioNUpMinsRunSchedule.Location = new System.Drawing.Point(157, 5);
            this._radioNUpMinsRunSchedule.Margin = new System.Windows.Forms.Padding(5);
            this._radioNUpMinsRunSchedule.Maximum = new decimal(new int[] { 1440, 0, 0, 0 });
            this._radioNUpMinsRunSchedule.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this._radioNUpMinsRunSchedule.Name = VG.W(21726);
            this._radioNUpMinsRunSchedule.Size = new System.Drawing.Size(92, 31);
            this._radioNUpMinsRunSchedule.TabIndex = 1;
            this._radioNUpMinsRunSchedule.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this._radioNUpMinsRunSchedule.ValueChanged += new System.EventHandler(this.indicateScheduleUnits);
            // 
            // _radioCheckRunSchedule
            // 
            this._radioCheckRunSchedule.AutoSize = true;
            this._radioCheckRunSchedule.Location = new System.Drawing.Point(5, 5);
            this._radioCheckRunSchedule.Margin = new System.Windows.Forms.Padding(5);
            this._radioCheckRunSchedule.Name = VG.W(21765);
            this._radioCheckRunSchedule.Size = new System.Drawing.Size(142, 29);
            this._radioCheckRunSchedule.TabIndex = 9;
            this._radioCheckRunSchedule.Text = VG.W(21810);
            this._radioCheckRunSchedule.UseVisualStyleBackColor = true;
            this._radioCheckRunSchedule.CheckedChanged += new System.EventHandler(this.secureScheduleEnabled);
            // 
            // _checkRunParserOnStart
            // 
            this._checkRunParserOnStart.AutoSize = true;
            this._checkRunParserOnStart.Location = new System.Drawing.Point(10, 15);
            this._checkRunParserOnStart.Margin = new System.Windows.Forms.Padding(5, 10, 5, 5);
            this._checkRunParserOnStart.Name = VG.W(21833);
            this._checkRunParserOnStart.Size = new System.Drawing.Size(458, 29);
            this._checkRunParserOnStart.TabIndex = 11;
            this._checkRunParserOnStart.Text = VG.W(21898);
            this._checkRunParserOnStart.UseVisualStyleBackColor = true;
            // 
            // _checkClearOutputBeforeRun
            // 
            this._checkClearOutputBeforeRun.AutoSize = true;
            this._checkClearOutputBeforeRun.Location = new System.Drawing.Point(5, 5);
            this._checkClearOutputBeforeRun.Margin = new System.Windows.Forms.Padding(5);
            this._checkClearOutputBeforeRun.Name = VG.W(21983);
            this._checkClearOutputBeforeRun.Size = new System.Drawing.Size(546, 29);
            this._checkClearOutputBeforeRun.TabIndex = 12;
            this._checkClearOutputBeforeRun.Text = VG.W(22050);
            this._checkClearOutputBeforeRun.UseVisualStyleBackColor = true;
            this._checkClearOutputBeforeRun.Visible = false;
            // 
            // _tabControl
            // 
            this._tabControl.Controls.Add(this._tabGeneral);
            this._tabControl.Controls.Add(this._tabFiles);
            this._tabControl.Controls.Add(this._tabAdvanced);
            this._tabControl.Controls.Add(this._tabAbout);
            this._tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._tabControl.Location = new System.Drawing.Point(0, 10);
            this._tabControl.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this._tabControl.Name = VG.W(1073);
            this._tabControl.SelectedIndex = 0;
            this._tabControl.Size = new System.Drawing.Size(804, 805);
            this._tabControl.TabIndex = 14;
            // 
            // _tabGeneral
            // 
            this._tabGeneral.Controls.Add(this._flowGeneral);
            this._tabGeneral.Location = new System.Drawing.Point(8, 39);
            this._tabGeneral.Margin = new System.Windows.Forms.Padding(24, 23, 24, 23);
            this._tabGeneral.Name = VG.W(1096);
            this._tabGeneral.Padding = new System.Windows.Forms.Padding(24, 23, 24, 23);
            this._tabGeneral.Size = new System.Drawing.Size(788, 758);
            this._tabGeneral.TabIndex = 0;
            this._tabGeneral.Text = VG.W(22153);
            this._tabGeneral.UseVisualStyleBackColor = true;
            // 
            // _flowGeneral
            // 
            this._flowGeneral.AutoSize = true;
            this._flowGeneral.Controls.Add(this._checkRunParserOnStart);
            this._flowGeneral.Controls.Add(this._flowRunSchedule);
            this._flowGeneral.Controls.Add(this._flowSwitchToPRO);
            this._flowGeneral.Controls.Add(this._checkStartMinimizedInSystemTray);
            this._flowGeneral.Controls.Add(this._checkMinimizeToTray);
            this._flowGeneral.Controls.Add(this._checkRunProcessAfterLoad);
            this._flowGeneral.Controls.Add(this._trayCheckShowIcon);
            this._flowGeneral.Controls.Add(this._flowTrackBar);
            this._flowGeneral.Dock = System.Windows.Forms.DockStyle.Fill;
            this._flowGeneral.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this._flowGeneral.Location = new System.Drawing.Point(24, 23);
            this._flowGeneral.Margin = new System.Windows.Forms.Padding(5);
            this._flowGeneral.Name = VG.W(3692);
            this._flowGeneral.Padding = new System.Windows.Forms.Padding(5);
            this._flowGeneral.Size = new System.Drawing.Size(740, 712);
            this._flowGeneral.TabIndex = 30;
            this._flowGeneral.WrapContents = false;
            // 
            // _flowRunSchedule
            // 
            this._flowRunSchedule.AutoSize = true;
            this._flowRunSchedule.Controls.Add(this._radioCheckRunSchedule);
            this._flowRunSchedule.Controls.Add(this._radioNUpMinsRunSchedule);
            this._flowRunSchedule.Controls.Add(this._comboRunScheduleUpMins);
            this._flowRunSchedule.Location = new System.Drawing.Point(5, 59);
            this._flowRunSchedule.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this._flowRunSchedule.Name = VG.W(3769);
            this._flowRunSchedule.Size = new System.Drawing.Size(404, 43);
            this._flowRunSchedule.TabIndex = 30;
            // 
            // _comboRunScheduleUpMins
            // 
            this._comboRunScheduleUpMins.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._comboRunScheduleUpMins.FormattingEnabled = true;
            this._comboRunScheduleUpMins.Items.AddRange(new object[] { VG.W(21131), VG.W(21146) });
            this._comboRunScheduleUpMins.Location = new System.Drawing.Point(259, 5);
            this._comboRunScheduleUpMins.Margin = new System.Windows.Forms.Padding(5);
            this._comboRunScheduleUpMins.Name = VG.W(22168);
            this._comboRunScheduleUpMins.Size = new System.Drawing.Size(140, 33);
            this._comboRunScheduleUpMins.TabIndex = 24;
            this._comboRunScheduleUpMins.SelectedIndexChanged += new System.EventHandler(this.secureScheduleCombobox);
            // 
            // _flowSwitchToPRO
            // 
            this._flowSwitchToPRO.AutoSize = true;
            this._flowSwitchToPRO.Controls.Add(this._labelSwitchToPRO);
            this._flowSwitchToPRO.Controls.Add(this._linkSwitchToPRO);
            this._flowSwitchToPRO.Location = new System.Drawing.Point(10, 107);
            this._flowSwitchToPRO.Margin = new System.Windows.Forms.Padding(5);
            this._flowSwitchToPRO.Name = VG.W(22211);
            this._flowSwitchToPRO.Size = new System.Drawing.Size(706, 95);
            this._flowSwitchToPRO.TabIndex = 31;
            // 
            // _labelSwitchToPRO
            // 
            this._labelSwitchToPRO.AutoSize = true;
            this._labelSwitchToPRO.Location = new System.Drawing.Point(5, 5);
            this._labelSwitchToPRO.Margin = new System.Windows.Forms.Padding(5);
            this._labelSwitchToPRO.Name = VG.W(22244);
            this._labelSwitchToPRO.Size = new System.Drawing.Size(696, 50);
            this._labelSwitchToPRO.TabIndex = 21;
            this._labelSwitchToPRO.Text = VG.W(22271);
            // 
            // _linkSwitchToPRO
            // 
            this._linkSwitchToPRO.AutoSize = true;
            this._linkSwitchToPRO.Location = new System.Drawing.Point(5, 65);
            this._linkSwitchToPRO.Margin = new System.Windows.Forms.Padding(5);
            this._linkSwitchToPRO.Name = VG.W(22451);
            this._linkSwitchToPRO.Size = new System.Drawing.Size(173, 25);
            this._linkSwitchToPRO.TabIndex = 20;
            this._linkSwitchToPRO.TabStop = true;
            this._linkSwitchToPRO.Text = VG.W(22488);
            this._linkSwitchToPRO.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.switchToProClick);
            // 
            // _checkStartMinimizedInSystemTray
            // 
            this._checkStartMinimizedInSystemTray.AutoSize = true;
            this._checkStartMinimizedInSystemTray.Location = new System.Drawing.Point(10, 217);
            this._checkStartMinimizedInSystemTray.Margin = new System.Windows.Forms.Padding(5, 10, 5, 5);
            this._checkStartMinimizedInSystemTray.Name = VG.W(22521);
            this._checkStartMinimizedInSystemTray.Size = new System.Drawing.Size(318, 29);
            this._checkStartMinimizedInSystemTray.TabIndex = 23;
            this._checkStartMinimizedInSystemTray.Text = VG.W(22578);
            this._checkStartMinimizedInSystemTray.UseVisualStyleBackColor = true;
            // 
            // _checkMinimizeToTray
            // 
            this._checkMinimizeToTray.AutoSize = true;
            this._checkMinimizeToTray.Location = new System.Drawing.Point(10, 261);
            this._checkMinimizeToTray.Margin = new System.Windows.Forms.Padding(5, 10, 5, 5);
            this._checkMinimizeToTray.Name = VG.W(22635);
            this._checkMinimizeToTray.Size = new System.Drawing.Size(588, 29);
            this._checkMinimizeToTray.TabIndex = 22;
            this._checkMinimizeToTray.Text = VG.W(22680);
            this._checkMinimizeToTray.UseVisualStyleBackColor = true;
            // 
            // _checkRunProcessAfterLoad
            // 
            this._checkRunProcessAfterLoad.AutoSize = true;
            this._checkRunProcessAfterLoad.Location = new System.Drawing.Point(10, 305);
            this._checkRunProcessAfterLoad.Margin = new System.Windows.Forms.Padding(5, 10, 5, 5);
            this._checkRunProcessAfterLoad.Name = VG.W(22791);
            this._checkRunProcessAfterLoad.Size = new System.Drawing.Size(445, 29);
            this._checkRunProcessAfterLoad.TabIndex = 25;
            this._checkRunProcessAfterLoad.Text = VG.W(22842);
            this._checkRunProcessAfterLoad.UseVisualStyleBackColor = true;
            // 
            // _trayCheckShowIcon
            // 
            this._trayCheckShowIcon.AutoSize = true;
            this._trayCheckShowIcon.Location = new System.Drawing.Point(10, 349);
            this._trayCheckShowIcon.Margin = new System.Windows.Forms.Padding(5, 10, 5, 5);
            this._trayCheckShowIcon.Name = VG.W(22927);
            this._trayCheckShowIcon.Size = new System.Drawing.Size(453, 29);
            this._trayCheckShowIcon.TabIndex = 28;
            this._trayCheckShowIcon.Text = VG.W(23004);
            this._trayCheckShowIcon.UseVisualStyleBackColor = true;
            this._trayCheckShowIcon.CheckedChanged += new System.EventHandler(this.switchTrayGadgetStateTrackbarOnOff);
            // 
            // _flowTrackBar
            // 
            this._flowTrackBar.AutoSize = true;
            this._flowTrackBar.Controls.Add(this._trackBarVisibilityStates);
            this._flowTrackBar.Controls.Add(this._labelTrackBarVisibilityState);
            this._flowTrackBar.Dock = System.Windows.Forms.DockStyle.Fill;
            this._flowTrackBar.Location = new System.Drawing.Point(5, 383);
            this._flowTrackBar.Margin = new System.Windows.Forms.Padding(0);
            this._flowTrackBar.Name = VG.W(23091);
            this._flowTrackBar.Size = new System.Drawing.Size(716, 90);
            this._flowTrackBar.TabIndex = 32;
            // 
            // _trackBarVisibilityStates
            // 
            this._trackBarVisibilityStates.BackColor = System.Drawing.SystemColors.Window;
            this._trackBarVisibilityStates.LargeChange = 1;
            this._trackBarVisibilityStates.Location = new System.Drawing.Point(0, 0);
            this._trackBarVisibilityStates.Margin = new System.Windows.Forms.Padding(0);
            this._trackBarVisibilityStates.Maximum = 2;
            this._trackBarVisibilityStates.Name = VG.W(23124);
            this._trackBarVisibilityStates.Size = new System.Drawing.Size(200, 90);
            this._trackBarVisibilityStates.TabIndex = 26;
            this._trackBarVisibilityStates.Value = 2;
            this._trackBarVisibilityStates.Scroll += new System.EventHandler(this.onTrackBarStateChange);
            // 
            // _labelTrackBarVisibilityState
            // 
            this._labelTrackBarVisibilityState.AutoSize = true;
            this._labelTrackBarVisibilityState.Location = new System.Drawing.Point(205, 5);
            this._labelTrackBarVisibilityState.Margin = new System.Windows.Forms.Padding(5);
            this._labelTrackBarVisibilityState.Name = VG.W(23175);
            this._labelTrackBarVisibilityState.Size = new System.Drawing.Size(223, 25);
            this._labelTrackBarVisibilityState.TabIndex = 29;
            this._labelTrackBarVisibilityState.Text = VG.W(23175);
            this._labelTrackBarVisibilityState.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _tabFiles
            // 
            this._tabFiles.Controls.Add(this._tableFiles);
            this._tabFiles.Location = new System.Drawing.Point(8, 39);
            this._tabFiles.Margin = new System.Windows.Forms.Padding(24, 23, 24, 23);
            this._tabFiles.Name = VG.W(3277);
            this._tabFiles.Padding = new System.Windows.Forms.Padding(24, 23, 24, 23);
            this._tabFiles.Size = new System.Drawing.Size(788, 758);
            this._tabFiles.TabIndex = 1;
            this._tabFiles.Text = VG.W(23220);
            this._tabFiles.UseVisualStyleBackColor = true;
            // 
            // _tableFiles
            // 
            this._tableFiles.ColumnCount = 1;
            this._tableFiles.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this._tableFiles.Controls.Add(this._flowTextFileButtons, 0, 5);
            this._tableFiles.Controls.Add(this._flowTextFileColumns, 0, 3);
            this._tableFiles.Controls.Add(this._filesEditTextFile, 0, 2);
            this._tableFiles.Controls.Add(this._checkSaveToText, 0, 1);
            this._tableFiles.Controls.Add(this._checkClearOutputBeforeRun, 0, 0);
            this._tableFiles.Dock = System.Windows.Forms.DockStyle.Fill;
            this._tableFiles.Location = new System.Drawing.Point(24, 23);
            this._tableFiles.Name = VG.W(1456);
            this._tableFiles.RowCount = 6;
            this._tableFiles.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tableFiles.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tableFiles.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tableFiles.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tableFiles.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tableFiles.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tableFiles.Size = new System.Drawing.Size(740, 712);
            this._tableFiles.TabIndex = 24;
            // 
            // _flowTextFileButtons
            // 
            this._flowTextFileButtons.AutoSize = true;
            this._flowTextFileButtons.Controls.Add(this._filesButtonTextFileBrowse);
            this._flowTextFileButtons.Controls.Add(this._filesButtonTextFileOpen);
            this._flowTextFileButtons.Location = new System.Drawing.Point(5, 175);
            this._flowTextFileButtons.Margin = new System.Windows.Forms.Padding(5);
            this._flowTextFileButtons.Name = VG.W(23233);
            this._flowTextFileButtons.Size = new System.Drawing.Size(297, 65);
            this._flowTextFileButtons.TabIndex = 23;
            // 
            // _filesButtonTextFileBrowse
            // 
            this._filesButtonTextFileBrowse.AutoSize = true;
            this._filesButtonTextFileBrowse.Location = new System.Drawing.Point(5, 5);
            this._filesButtonTextFileBrowse.Margin = new System.Windows.Forms.Padding(5);
            this._filesButtonTextFileBrowse.Name = VG.W(23266);
            this._filesButtonTextFileBrowse.Padding = new System.Windows.Forms.Padding(10);
            this._filesButtonTextFileBrowse.Size = new System.Drawing.Size(113, 55);
            this._filesButtonTextFileBrowse.TabIndex = 5;
            this._filesButtonTextFileBrowse.Text = VG.W(23291);
            this._filesButtonTextFileBrowse.UseVisualStyleBackColor = true;
            this._filesButtonTextFileBrowse.Click += new System.EventHandler(this.setTextFileDestination);
            // 
            // _filesButtonTextFileOpen
            // 
            this._filesButtonTextFileOpen.AutoSize = true;
            this._filesButtonTextFileOpen.Location = new System.Drawing.Point(128, 5);
            this._filesButtonTextFileOpen.Margin = new System.Windows.Forms.Padding(5);
            this._filesButtonTextFileOpen.Name = VG.W(23304);
            this._filesButtonTextFileOpen.Padding = new System.Windows.Forms.Padding(10);
            this._filesButtonTextFileOpen.Size = new System.Drawing.Size(164, 55);
            this._filesButtonTextFileOpen.TabIndex = 20;
            this._filesButtonTextFileOpen.Text = VG.W(23339);
            this._filesButtonTextFileOpen.UseVisualStyleBackColor = true;
            this._filesButtonTextFileOpen.Click += new System.EventHandler(this.launchTextFile);
            // 
            // _flowTextFileColumns
            // 
            this._flowTextFileColumns.AutoSize = true;
            this._flowTextFileColumns.Controls.Add(this._labelTextFileColumnNames);
            this._flowTextFileColumns.Controls.Add(this._filesNumTextFileColumnNames);
            this._flowTextFileColumns.Controls.Add(this._filesLabelTextFileColumnNames);
            this._flowTextFileColumns.Dock = System.Windows.Forms.DockStyle.Fill;
            this._flowTextFileColumns.Location = new System.Drawing.Point(5, 124);
            this._flowTextFileColumns.Margin = new System.Windows.Forms.Padding(5);
            this._flowTextFileColumns.Name = VG.W(23366);
            this._flowTextFileColumns.Size = new System.Drawing.Size(730, 41);
            this._flowTextFileColumns.TabIndex = 22;
            // 
            // _labelTextFileColumnNames
            // 
            this._labelTextFileColumnNames.AutoSize = true;
            this._labelTextFileColumnNames.Location = new System.Drawing.Point(5, 5);
            this._labelTextFileColumnNames.Margin = new System.Windows.Forms.Padding(5);
            this._labelTextFileColumnNames.Name = VG.W(23399);
            this._labelTextFileColumnNames.Size = new System.Drawing.Size(160, 25);
            this._labelTextFileColumnNames.TabIndex = 18;
            this._labelTextFileColumnNames.Text = VG.W(23456);
            this._labelTextFileColumnNames.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _filesNumTextFileColumnNames
            // 
            this._filesNumTextFileColumnNames.AutoSize = true;
            this._filesNumTextFileColumnNames.Location = new System.Drawing.Point(175, 5);
            this._filesNumTextFileColumnNames.Margin = new System.Windows.Forms.Padding(5);
            this._filesNumTextFileColumnNames.Maximum = new decimal(new int[] { 250, 0, 0, 0 });
            this._filesNumTextFileColumnNames.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this._filesNumTextFileColumnNames.Name = VG.W(23493);
            this._filesNumTextFileColumnNames.Size = new System.Drawing.Size(80, 31);
            this._filesNumTextFileColumnNames.TabIndex = 17;
            this._filesNumTextFileColumnNames.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // _filesLabelTextFileColumnNames
            // 
            this._filesLabelTextFileColumnNames.AutoSize = true;
            this._filesLabelTextFileColumnNames.Location = new System.Drawing.Point(265, 5);
            this._filesLabelTextFileColumnNames.Margin = new System.Windows.Forms.Padding(5);
            this._filesLabelTextFileColumnNames.Name = VG.W(23552);
            this._filesLabelTextFileColumnNames.Size = new System.Drawing.Size(44, 25);
            this._filesLabelTextFileColumnNames.TabIndex = 19;
            this._filesLabelTextFileColumnNames.Text = VG.W(20417);
            this._filesLabelTextFileColumnNames.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _filesEditTextFile
            // 
            this._filesEditTextFile.Dock = System.Windows.Forms.DockStyle.Fill;
            this._filesEditTextFile.Location = new System.Drawing.Point(5, 83);
            this._filesEditTextFile.Margin = new System.Windows.Forms.Padding(5);
            this._filesEditTextFile.Name = VG.W(23569);
            this._filesEditTextFile.Size = new System.Drawing.Size(730, 31);
            this._filesEditTextFile.TabIndex = 4;
            this._filesEditTextFile.TextChanged += new System.EventHandler(this.switchTextFileOpenOnOff);
            // 
            // _checkSaveToText
            // 
            this._checkSaveToText.AutoSize = true;
            this._checkSaveToText.Location = new System.Drawing.Point(5, 44);
            this._checkSaveToText.Margin = new System.Windows.Forms.Padding(5);
            this._checkSaveToText.Name = VG.W(23606);
            this._checkSaveToText.Size = new System.Drawing.Size(294, 29);
            this._checkSaveToText.TabIndex = 10;
            this._checkSaveToText.Text = VG.W(23645);
            this._checkSaveToText.UseVisualStyleBackColor = true;
            this._checkSaveToText.CheckedChanged += new System.EventHandler(this.switchTextFileToColumnOptions);
            // 
            // _tabAdvanced
            // 
            this._tabAdvanced.Controls.Add(this._tableAdvanced);
            this._tabAdvanced.Location = new System.Drawing.Point(8, 39);
            this._tabAdvanced.Margin = new System.Windows.Forms.Padding(24, 23, 24, 23);
            this._tabAdvanced.Name = VG.W(1218);
            this._tabAdvanced.Size = new System.Drawing.Size(788, 758);
            this._tabAdvanced.TabIndex = 2;
            this._tabAdvanced.Text = VG.W(23702);
            this._tabAdvanced.UseVisualStyleBackColor = true;
            // 
            // _tableAdvanced
            // 
            this._tableAdvanced.ColumnCount = 1;
            this._tableAdvanced.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this._tableAdvanced.Controls.Add(this._groupExport, 0, 1);
            this._tableAdvanced.Controls.Add(this._groupImport, 0, 0);
            this._tableAdvanced.Dock = System.Windows.Forms.DockStyle.Fill;
            this._tableAdvanced.Location = new System.Drawing.Point(0, 0);
            this._tableAdvanced.Name = VG.W(3147);
            this._tableAdvanced.RowCount = 3;
            this._tableAdvanced.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tableAdvanced.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tableAdvanced.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this._tableAdvanced.Size = new System.Drawing.Size(788, 758);
            this._tableAdvanced.TabIndex = 18;
            // 
            // _groupExport
            // 
            this._groupExport.AutoSize = true;
            this._groupExport.Controls.Add(this._flowExport);
            this._groupExport.Dock = System.Windows.Forms.DockStyle.Fill;
            this._groupExport.Location = new System.Drawing.Point(5, 277);
            this._groupExport.Margin = new System.Windows.Forms.Padding(5);
            this._groupExport.Name = VG.W(9202);
            this._groupExport.Padding = new System.Windows.Forms.Padding(5);
            this._groupExport.Size = new System.Drawing.Size(778, 236);
            this._groupExport.TabIndex = 16;
            this._groupExport.TabStop = false;
            this._groupExport.Text = VG.W(23747);
            // 
            // _flowExport
            // 
            this._flowExport.AutoSize = true;
            this._flowExport.Controls.Add(this._buttonExport);
            this._flowExport.Controls.Add(this._checkExportSettings);
            this._flowExport.Controls.Add(this._checkExportData);
            this._flowExport.Controls.Add(this._checkExportExtra);
            this._flowExport.Dock = System.Windows.Forms.DockStyle.Fill;
            this._flowExport.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this._flowExport.Location = new System.Drawing.Point(5, 29);
            this._flowExport.Margin = new System.Windows.Forms.Padding(12);
            this._flowExport.Name = VG.W(23756);
            this._flowExport.Padding = new System.Windows.Forms.Padding(10);
            this._flowExport.Size = new System.Drawing.Size(768, 202);
            this._flowExport.TabIndex = 15;
            // 
            // _buttonExport
            // 
            this._buttonExport.AutoSize = true;
            this._buttonExport.Location = new System.Drawing.Point(15, 15);
            this._buttonExport.Margin = new System.Windows.Forms.Padding(5);
            this._buttonExport.Name = VG.W(23791);
            this._buttonExport.Padding = new System.Windows.Forms.Padding(10);
            this._buttonExport.Size = new System.Drawing.Size(321, 55);
            this._buttonExport.TabIndex = 10;
            this._buttonExport.Text = VG.W(23866);
            this._buttonExport.UseVisualStyleBackColor = true;
            this._buttonExport.Click += new System.EventHandler(this.onButtonExportClick);
            // 
            // _checkExportSettings
            // 
            this._checkExportSettings.AutoSize = true;
            this._checkExportSettings.Checked = true;
            this._checkExportSettings.CheckState = System.Windows.Forms.CheckState.Checked;
            this._checkExportSettings.Location = new System.Drawing.Point(15, 80);
            this._checkExportSettings.Margin = new System.Windows.Forms.Padding(5);
            this._checkExportSettings.Name = VG.W(23929);
            this._checkExportSettings.Size = new System.Drawing.Size(202, 29);
            this._checkExportSettings.TabIndex = 13;
            this._checkExportSettings.Text = VG.W(23980);
            this._checkExportSettings.UseVisualStyleBackColor = true;
            // 
            // _checkExportData
            // 
            this._checkExportData.AutoSize = true;
            this._checkExportData.Checked = true;
            this._checkExportData.CheckState = System.Windows.Forms.CheckState.Checked;
            this._checkExportData.Location = new System.Drawing.Point(15, 119);
            this._checkExportData.Margin = new System.Windows.Forms.Padding(5);
            this._checkExportData.Name = VG.W(24009);
            this._checkExportData.Size = new System.Drawing.Size(220, 29);
            this._checkExportData.TabIndex = 12;
            this._checkExportData.Text = VG.W(24064);
            this._checkExportData.UseVisualStyleBackColor = true;
            // 
            // _checkExportExtra
            // 
            this._checkExportExtra.AutoSize = true;
            this._checkExportExtra.Checked = true;
            this._checkExportExtra.CheckState = System.Windows.Forms.CheckState.Checked;
            this._checkExportExtra.Enabled = false;
            this._checkExportExtra.Location = new System.Drawing.Point(15, 158);
            this._checkExportExtra.Margin = new System.Windows.Forms.Padding(5);
            this._checkExportExtra.Name = VG.W(24101);
            this._checkExportExtra.Size = new System.Drawing.Size(244, 29);
            this._checkExportExtra.TabIndex = 14;
            this._checkExportExtra.Text = VG.W(24120);
            this._checkExportExtra.UseVisualStyleBackColor = true;
            // 
            // _groupImport
            // 
            this._groupImport.AutoSize = true;
            this._groupImport.Controls.Add(this._flowImport);
            this._groupImport.Dock = System.Windows.Forms.DockStyle.Fill;
            this._groupImport.Location = new System.Drawing.Point(5, 5);
            this._groupImport.Margin = new System.Windows.Forms.Padding(5);
            this._groupImport.Name = VG.W(24163);
            this._groupImport.Padding = new System.Windows.Forms.Padding(5);
            this._groupImport.Size = new System.Drawing.Size(778, 262);
            this._groupImport.TabIndex = 17;
            this._groupImport.TabStop = false;
            this._groupImport.Text = VG.W(24182);
            // 
            // _flowImport
            // 
            this._flowImport.AutoSize = true;
            this._flowImport.Controls.Add(this._buttonImport);
            this._flowImport.Controls.Add(this._radioImportReplace);
            this._flowImport.Controls.Add(this._radioImportAdd);
            this._flowImport.Controls.Add(this._labelImportHint);
            this._flowImport.Dock = System.Windows.Forms.DockStyle.Fill;
            this._flowImport.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this._flowImport.Location = new System.Drawing.Point(5, 29);
            this._flowImport.Margin = new System.Windows.Forms.Padding(12);
            this._flowImport.Name = VG.W(24191);
            this._flowImport.Padding = new System.Windows.Forms.Padding(10);
            this._flowImport.Size = new System.Drawing.Size(768, 228);
            this._flowImport.TabIndex = 14;
            // 
            // _buttonImport
            // 
            this._buttonImport.AutoSize = true;
            this._buttonImport.Location = new System.Drawing.Point(15, 15);
            this._buttonImport.Margin = new System.Windows.Forms.Padding(5);
            this._buttonImport.Name = VG.W(24226);
            this._buttonImport.Padding = new System.Windows.Forms.Padding(10);
            this._buttonImport.Size = new System.Drawing.Size(271, 55);
            this._buttonImport.TabIndex = 11;
            this._buttonImport.Text = VG.W(24289);
            this._buttonImport.UseVisualStyleBackColor = true;
            this._buttonImport.Click += new System.EventHandler(this.onButtonImportClick);
            // 
            // _radioImportReplace
            // 
            this._radioImportReplace.AutoSize = true;
            this._radioImportReplace.Checked = true;
            this._radioImportReplace.Location = new System.Drawing.Point(15, 80);
            this._radioImportReplace.Margin = new System.Windows.Forms.Padding(5);
            this._radioImportReplace.Name = VG.W(24340);
            this._radioImportReplace.Size = new System.Drawing.Size(276, 29);
            this._radioImportReplace.TabIndex = 12;
            this._radioImportReplace.TabStop = true;
            this._radioImportReplace.Text = VG.W(24413);
            this._radioImportReplace.UseVisualStyleBackColor = true;
            // 
            // _radioImportAdd
            // 
            this._radioImportAdd.AutoSize = true;
            this._radioImportAdd.Location = new System.Drawing.Point(15, 119);
            this._radioImportAdd.Margin = new System.Windows.Forms.Padding(5);
            this._radioImportAdd.Name = VG.W(24462);
            this._radioImportAdd.Size = new System.Drawing.Size(551, 29);
            this._radioImportAdd.TabIndex = 13;
            this._radioImportAdd.Text = VG.W(24545);
            this._radioImportAdd.UseVisualStyleBackColor = true;
            // 
            // _labelImportHint
            // 
            this._labelImportHint.AutoSize = true;
            this._labelImportHint.Dock = System.Windows.Forms.DockStyle.Fill;
            this._labelImportHint.ForeColor = System.Drawing.SystemColors.GrayText;
            this._labelImportHint.Location = new System.Drawing.Point(586, 25);
            this._labelImportHint.Margin = new System.Windows.Forms.Padding(15);
            this._labelImportHint.MaximumSize = new System.Drawing.Size(1600, 0);
            this._labelImportHint.Name = VG.W(3725);
            this._labelImportHint.Padding = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this._labelImportHint.Size = new System.Drawing.Size(157, 185);
            this._labelImportHint.TabIndex = 14;
            this._labelImportHint.Text = VG.W(24652);
            // 
            // _tabAbout
            // 
            this._tabAbout.Controls.Add(this._flowAbout);
            this._tabAbout.Location = new System.Drawing.Point(8, 39);
            this._tabAbout.Margin = new System.Windows.Forms.Padding(24, 23, 24, 23);
            this._tabAbout.Name = VG.W(1317);
            this._tabAbout.Padding = new System.Windows.Forms.Padding(24, 23, 24, 23);
            this._tabAbout.Size = new System.Drawing.Size(788, 758);
            this._tabAbout.TabIndex = 3;
            this._tabAbout.Text = VG.W(24830);
            this._tabAbout.UseVisualStyleBackColor = true;
            // 
            // _flowAbout
            // 
            this._flowAbout.AutoSize = true;
            this._flowAbout.Controls.Add(this._pictureIcon);
            this._flowAbout.Controls.Add(this._flowAboutText);
            this._flowAbout.Dock = System.Windows.Forms.DockStyle.Fill;
            this._flowAbout.Location = new System.Drawing.Point(24, 23);
            this._flowAbout.Margin = new System.Windows.Forms.Padding(12);
            this._flowAbout.Name = VG.W(24841);
            this._flowAbout.Padding = new System.Windows.Forms.Padding(20);
            this._flowAbout.Size = new System.Drawing.Size(740, 712);
            this._flowAbout.TabIndex = 27;
            // 
            // _pictureIcon
            // 
            this._pictureIcon.Image = NB.icon;
            this._pictureIcon.Location = new System.Drawing.Point(44, 43);
            this._pictureIcon.Margin = new System.Windows.Forms.Padding(24, 23, 24, 23);
            this._pictureIcon.Name = VG.W(19582);
            this._pictureIcon.Size = new System.Drawing.Size(128, 128);
            this._pictureIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this._pictureIcon.TabIndex = 0;
            this._pictureIcon.TabStop = false;
            // 
            // _flowAboutText
            // 
            this._flowAboutText.AutoSize = true;
            this._flowAboutText.Controls.Add(this._labelAppVersion);
            this._flowAboutText.Controls.Add(this._labelCopyright);
            this._flowAboutText.Controls.Add(this._linkWebsite);
            this._flowAboutText.Controls.Add(this._linkFeedback);
            this._flowAboutText.Controls.Add(this._labelBuildDate);
            this._flowAboutText.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this._flowAboutText.Location = new System.Drawing.Point(208, 32);
            this._flowAboutText.Margin = new System.Windows.Forms.Padding(12);
            this._flowAboutText.Name = VG.W(24876);
            this._flowAboutText.Size = new System.Drawing.Size(321, 175);
            this._flowAboutText.TabIndex = 26;
            // 
            // _labelAppVersion
            // 
            this._labelAppVersion.AutoSize = true;
            this._labelAppVersion.ForeColor = System.Drawing.SystemColors.GrayText;
            this._labelAppVersion.Location = new System.Drawing.Point(5, 5);
            this._labelAppVersion.Margin = new System.Windows.Forms.Padding(5);
            this._labelAppVersion.Name = VG.W(24911);
            this._labelAppVersion.Size = new System.Drawing.Size(186, 25);
            this._labelAppVersion.TabIndex = 17;
            this._labelAppVersion.Text = VG.W(24938);
            // 
            // _labelCopyright
            // 
            this._labelCopyright.AutoSize = true;
            this._labelCopyright.ForeColor = System.Drawing.SystemColors.GrayText;
            this._labelCopyright.Location = new System.Drawing.Point(5, 40);
            this._labelCopyright.Margin = new System.Windows.Forms.Padding(5);
            this._labelCopyright.Name = VG.W(24973);
            this._labelCopyright.Size = new System.Drawing.Size(311, 25);
            this._labelCopyright.TabIndex = 18;
            this._labelCopyright.Text = VG.W(25004);
            // 
            // _linkWebsite
            // 
            this._linkWebsite.AutoSize = true;
            this._linkWebsite.Location = new System.Drawing.Point(5, 75);
            this._linkWebsite.Margin = new System.Windows.Forms.Padding(5);
            this._linkWebsite.Name = VG.W(25063);
            this._linkWebsite.Size = new System.Drawing.Size(203, 25);
            this._linkWebsite.TabIndex = 19;
            this._linkWebsite.TabStop = true;
            this._linkWebsite.Text = VG.W(25096);
            this._linkWebsite.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.processWebsiteClick);
            // 
            // _linkFeedback
            // 
            this._linkFeedback.AutoSize = true;
            this._linkFeedback.Location = new System.Drawing.Point(5, 110);
            this._linkFeedback.Margin = new System.Windows.Forms.Padding(5);
            this._linkFeedback.Name = VG.W(25131);
            this._linkFeedback.Size = new System.Drawing.Size(225, 25);
            this._linkFeedback.TabIndex = 20;
            this._linkFeedback.TabStop = true;
            this._linkFeedback.Text = VG.W(25172);
            this._linkFeedback.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.sendFeedback);
            // 
            // _labelBuildDate
            // 
            this._labelBuildDate.AutoSize = true;
            this._labelBuildDate.ForeColor = System.Drawing.SystemColors.GrayText;
            this._labelBuildDate.Location = new System.Drawing.Point(5, 145);
            this._labelBuildDate.Margin = new System.Windows.Forms.Padding(5);
            this._labelBuildDate.Name = VG.W(25211);
            this._labelBuildDate.Size = new System.Drawing.Size(162, 25);
            this._labelBuildDate.TabIndex = 25;
            this._labelBuildDate.Text = VG.W(25240);
            // 
            // _tableMain
            // 
            this._tableMain.ColumnCount = 1;
            this._tableMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this._tableMain.Controls.Add(this._tabControl, 0, 0);
            this._tableMain.Controls.Add(this._flowButtons, 0, 1);
            this._tableMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this._tableMain.Location = new System.Drawing.Point(0, 0);
            this._tableMain.Margin = new System.Windows.Forms.Padding(0);
            this._tableMain.Name = VG.W(579);
            this._tableMain.RowCount = 2;
            this._tableMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this._tableMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tableMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this._tableMain.Size = new System.Drawing.Size(804, 880);
            this._tableMain.TabIndex = 15;
            // 
            // _flowButtons
            // 
            this._flowButtons.AutoSize = true;
            this._flowButtons.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._flowButtons.Controls.Add(this._buttonOk);
            this._flowButtons.Controls.Add(this._buttonCancel);
            this._flowButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this._flowButtons.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this._flowButtons.Location = new System.Drawing.Point(0, 815);
            this._flowButtons.Margin = new System.Windows.Forms.Padding(0);
            this._flowButtons.Name = VG.W(3491);
            this._flowButtons.Size = new System.Drawing.Size(804, 65);
            this._flowButtons.TabIndex = 15;
            // 
            // _buttonOk
            // 
            this._buttonOk.AutoSize = true;
            this._buttonOk.Dock = System.Windows.Forms.DockStyle.Fill;
            this._buttonOk.Location = new System.Drawing.Point(727, 5);
            this._buttonOk.Margin = new System.Windows.Forms.Padding(5);
            this._buttonOk.Name = VG.W(25269);
            this._buttonOk.Padding = new System.Windows.Forms.Padding(10);
            this._buttonOk.Size = new System.Drawing.Size(72, 55);
            this._buttonOk.TabIndex = 7;
            this._buttonOk.Text = VG.W(25286);
            this._buttonOk.UseVisualStyleBackColor = true;
            this._buttonOk.Click += new System.EventHandler(this.processOk);
            // 
            // _buttonCancel
            // 
            this._buttonCancel.AutoSize = true;
            this._buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._buttonCancel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._buttonCancel.Location = new System.Drawing.Point(608, 5);
            this._buttonCancel.Margin = new System.Windows.Forms.Padding(5);
            this._buttonCancel.Name = VG.W(9725);
            this._buttonCancel.Padding = new System.Windows.Forms.Padding(10);
            this._buttonCancel.Size = new System.Drawing.Size(109, 55);
            this._buttonCancel.TabIndex = 6;
            this._buttonCancel.Text = VG.W(2477);
            this._buttonCancel.UseVisualStyleBackColor = true;
            this._buttonCancel.Click += new System.EventHandler(this.processCancel);
            // 
            // SettingsForm
            // 
            this.AcceptButton = this._buttonOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(12F, 25F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this._buttonCancel;
            this.ClientSize = new System.Drawing.Size(804, 880);
            this.Controls.Add(this._tableMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(24, 23, 24, 23);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = VG.W(25291);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = VG.W(17568);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.onKeyDown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.onKeyUp);
            ((System.ComponentModel.ISupportInitialize)(this._radioNUpMinsRunSchedule)).EndInit();
            this._tabControl.ResumeLayout(false);
            this._tabGeneral.ResumeLayout(false);
            this._tabGeneral.PerformLayout();
            this._flowGeneral.ResumeLayout(false);
            this._flowGeneral.PerformLayout();
            this._flowRunSchedule.ResumeLayout(false);
            this._flowRunSchedule.PerformLayout();
            this._flowSwitchToPRO.ResumeLayout(false);
            this._flowSwitchToPRO.PerformLayout();
            this._flowTrackBar.ResumeLayout(false);
            this._flowTrackBar.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._trackBarVisibilityStates)).EndInit();
            this._tabFiles.ResumeLayout(false);
            this._tableFiles.ResumeLayout(false);
            this._tableFiles.PerformLayout();
            this._flowTextFileButtons.ResumeLayout(false);
            this._flowTextFileButtons.PerformLayout();
            this._flowTextFileColumns.ResumeLayout(false);
            this._flowTextFileColumns.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._filesNumTextFileColumnNames)).EndInit();
            this._tabAdvanced.ResumeLayout(false);
            this._tableAdvanced.ResumeLayout(false);
            this._tableAdvanced.PerformLayout();
            this._groupExport.ResumeLayout(false);
            this._groupExport.PerformLayout();
            this._flowExport.ResumeLayout(false);
            this._flowExport.PerformLayout();
            this._groupImport.ResumeLayout(false);
            this._groupImport.PerformLayout();
            this._flowImport.ResumeLayout(false);
            this._flowImport.PerformLayout();
            this._tabAbout.ResumeLayout(false);
            this._tabAbout.PerformLayout();
            this._flowAbout.ResumeLayout(false);
            this._flowAbout.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._pictureIcon)).EndInit();
            this._flowAboutText.ResumeLayout(false);
            this._flowAboutText.PerformLayout();
            this._tableMain.ResumeLayout(false);
            this._tableMain.PerformLayout();
            this._flowButtons.ResumeLayout(false);
            this._flowButtons.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
