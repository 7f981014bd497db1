/*
 * Main window of the email parser interface. It loads or creates the program settings on a
 * background worker and chooses how parsing runs: through a running Windows service reached over a
 * WCF named-pipe channel, or through a hidden worker copy of this executable. In both modes,
 * progress comes back as text lines over an inbound named pipe. Startup is chained: the
 * constructor waits for the voucher event, InsideForm_Load starts the background load, and
 * EmailParserLive_Completed enables the toolbar and the scheduler. The handlers share
 * m_running_service, m_process and m_pipe, and these decide what is_parsing reports.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using System.Reflection;
using System.Threading;
using System.IO.Pipes;
using System.ServiceModel;
using System.ServiceProcess;
using System.ComponentModel;
using System.Security.Principal;
using EmailParser.Helpers;

namespace EvneFen {
	public partial class NW : Form {
		/// <summary>
		/// The hidden worker process of the last process-mode run. It stays null until the first
		/// run starts.
		/// </summary>
		private Process m_process;
		/// <summary>
		/// Set once by lookup_service. True means runs, stops and scheduling go through m_endpoint;
		/// false means runs go through m_process and the local m_timer.
		/// </summary>
		private bool m_running_service;
		private EmailParserService.EmailParserServiceDefinition m_endpoint;
		private ChannelFactory<EmailParserService.EmailParserServiceDefinition> m_channel;
		private NamedPipeServerStream m_pipe;
		private const string PipeName = "PipeToEmailParserUI";
		/// <summary>
		/// Set only in process mode, by pause_scheduler, and cleared by resume_scheduler. While it
		/// is set, a timer tick restarts the interval instead of starting a run.
		/// </summary>
		private bool m_turn_off_when_finished;

		public string m_command_line = "";
		System.Timers.Timer m_timer = new System.Timers.Timer();

		/// <summary>
		/// Started by ParsingHasErrors. When it fires after 5000 ms it closes the window, unless
		/// the stop button, a timer tick or kill_process stops it first.
		/// </summary>
		System.Timers.Timer m_finished_timer = new System.Timers.Timer();

		public NW() {
			InitializeComponent();

			// The window is restored before the tray check, so a minimised start still keeps the
			// saved bounds for later.
			WindowPositionManager.load_window_position(this);
			if (global::EmailParser.Properties.Settings.Default.StartMinimizedInSystemTray) {
				WindowState = FormWindowState.Minimized;
				ShowInTaskbar = false;
				m_notifyicon1.Visible = true;
				Hide();
			}

			m_outsidetray.m_top_form = this;
			// Toolbar buttons stay disabled and the tray reports not ready until
			// EmailParserLive_Completed has loaded settings and found the service.
			NW_InsideTray.set_manip_button_states(m_toolstrip1, false);
			m_outsidetray.m_ui_is_setup = false;

			// The timer stays off until start_the_process sets the configured interval once the
			// settings are loaded.
			m_timer.Elapsed += new System.Timers.ElapsedEventHandler(timer_run_now);
			m_timer.Enabled = false;
			m_finished_timer.Elapsed += new System.Timers.ElapsedEventHandler(onTimeEvent);
			m_finished_timer.Enabled = false;
			m_finished_timer.Interval = 5000;

			// Points InvokeDelegate.RunTest at this window's log, so code holding only that
			// delegate writes into the inside tray.
			InvokeDelegate.RunTest = new InvokeDelegate.def(m_insidetray.log_line2);

			// resize the standard buttons to fit the resolution
			Graphics g = CreateGraphics();
			// The scale factor below is the whole-number quotient dpi / 96. At 192 dpi it is 2, so
			// the run and stop icons become 72 px square and the others 48 px.
			int monitor_dpi_x = Convert.ToInt32(g.DpiX);
			int monitor_dpi_y = Convert.ToInt32(g.DpiY);
			foreach (ToolStripItem contextToolStripMenuItem in m_toolstrip1.Items) {
				if (contextToolStripMenuItem.GetType() != typeof(ToolStripButton)) {
					continue;
				}
				// Run and stop are recognised by their exact caption text, so a caption change in
				// the designer would give them the small size.
				if ("Run Import &Manually" == contextToolStripMenuItem.Text || "Stop &Running" == contextToolStripMenuItem.Text) {
					((ToolStripButton)contextToolStripMenuItem).Image = new Bitmap(((ToolStripButton)contextToolStripMenuItem).Image, new Size((36 * (monitor_dpi_x / 96)), (36 * (monitor_dpi_x / 96))));
					((ToolStripButton)contextToolStripMenuItem).Padding = new Padding((20 * (monitor_dpi_x / 96)), (3 * (monitor_dpi_x / 96)), (20 * (monitor_dpi_x / 96)), (3 * (monitor_dpi_x / 96)));
					((ToolStripButton)contextToolStripMenuItem).Margin = new Padding((2 * (monitor_dpi_x / 96)), (2 * (monitor_dpi_x / 96)), (2 * (monitor_dpi_x / 96)), (2 * (monitor_dpi_x / 96)));
				}
				else {
					((ToolStripButton)contextToolStripMenuItem).Image = new Bitmap(((ToolStripButton)contextToolStripMenuItem).Image, new Size((24 * (monitor_dpi_x / 96)), (24 * (monitor_dpi_x / 96))));
					((ToolStripButton)contextToolStripMenuItem).Padding = new Padding((3 * (monitor_dpi_x / 96)), (3 * (monitor_dpi_x / 96)), (3 * (monitor_dpi_x / 96)), (3 * (monitor_dpi_x / 96)));
					((ToolStripButton)contextToolStripMenuItem).Margin = new Padding((2 * (monitor_dpi_x / 96)), (2 * (monitor_dpi_x / 96)), (2 * (monitor_dpi_x / 96)), (2 * (monitor_dpi_x / 96)));
				}
			}
			m_splitcontainer_panel.SplitterWidth = (4 * (monitor_dpi_x / 96));

			// The rest of startup waits for this event; InsideForm_Load is the handler that loads
			// settings and checks the license.
			EmailParser.Logic.LicenseApplyVouchers.ApplyVouchersForUi += new EventHandler(InsideForm_Load);
		}
			/// <summary>
			/// Width of the left tray in pixels, read from and written to the splitter distance.
			/// </summary>
			public int outside_width {
			get {
				return m_splitcontainer_panel.SplitterDistance;
			}
			set {
				m_splitcontainer_panel.SplitterDistance = value;
			}
		}
		// The name WindowHelper keeps the splitter under.
		public int SplitterPosition { get => outside_width; set => outside_width = value; }

		/// <summary>
		/// The timer raises Elapsed on a pool thread, so Close is marshalled to the UI thread with
		/// a blocking Invoke.
		/// </summary>
		private void onTimeEvent(Object myObject, System.Timers.ElapsedEventArgs myEventArgs) {
			if (InvokeRequired) {
				object o = Invoke(new MethodInvoker(delegate {
					onTimeEvent(myObject, myEventArgs);
				}));
			}
			else {
				Close();
			}
		}

		
		private void InsideForm_Load(Object sender, EventArgs e) {
			// Unsubscribing first makes the startup sequence run once even if the voucher event is
			// raised again.
			EmailParser.Logic.LicenseApplyVouchers.ApplyVouchersForUi -= new EventHandler(InsideForm_Load);

			m_insidetray.InvokeEventDrawChanges();
			// Settings loading and the service lookup run off the UI thread;
			// EmailParserLive_Completed picks up on the UI thread when they are done.
			BackgroundWorker bgw = new System.ComponentModel.BackgroundWorker();
			bgw.DoWork += new System.ComponentModel.DoWorkEventHandler(EmailParserLive_DoWork);
			bgw.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(EmailParserLive_Completed);
			bgw.RunWorkerAsync();

			if (LicenseRegistration.status() == LicenseRegistration.LicenseStatusEnum.first_run) {
				new FormWelcome().ShowDialog();//welcome them
			}
			else if (LicenseRegistration.status() == LicenseRegistration.LicenseStatusEnum.expired || LicenseRegistration.status() == LicenseRegistration.LicenseStatusEnum.evaluation && LicenseRegistration.evaluation_days_left() < 15) {
				// Cancelling the license dialog closes the main window, which ends startup.
				if (DialogResult.Cancel == new FormLicense(LicenseRegistration.status(), LicenseRegistration.evaluation_days_left()).ShowDialog()) {//couldn't start up so abort
					Close();
				}
			}

			update_license_status();
		}

		/// <summary>
		/// A registered copy hides the register button and adds the serial number to the title; any
		/// other status shows the button and clears m_command_line.
		/// </summary>
		private void update_license_status() {
			if (LicenseRegistration.status() == LicenseRegistration.LicenseStatusEnum.registered) {
				m_toolstrip_button_register.Visible = false;
				Text = Text + " - (" + LicenseRegistration.serial_number() + ")";
			}
			else {
				m_toolstrip_button_register.Visible = true;
				m_command_line = "";
			}
		}

		/// <summary>
		/// Runs on the background worker. If the settings file is missing,
		/// RuntimeConfiguration.ProgramConfiguration is tried first; if the file is still missing,
		/// the bundled sample settings are written before loading.
		/// </summary>
		public void EmailParserLive_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e) {
			if (!File.Exists(Application.CommonAppDataPath + VG.W(15225))) {
				RuntimeConfiguration.ProgramConfiguration();
			}
			if (!File.Exists(Application.CommonAppDataPath + VG.W(15225))) {
				setup_for_first_run();
			}
			string contents = RuntimeConfiguration.load_program_settings(Application.CommonAppDataPath, true, null);
			lookup_service();
			startup_pipe();
		}

		/// <summary>
		/// Writes the sample settings with the two folder placeholders filled in, plus a sample
		/// message in the Samples folder under the common application data path. Any failure is
		/// swallowed, and load_program_settings then works from whatever exists.
		/// </summary>
		private void setup_for_first_run() {
			try {
				// GetDirectoryName strips the file name, leaving the Samples folder as the sample
				// folder.
				string service_exe_folder = Path.GetDirectoryName(Application.CommonAppDataPath + "\\Samples\\sample.eml");
				string sample_settings = Properties.Resources.SampleSettings.Replace("%SAMPLE_FOLDER%", service_exe_folder).Replace("%DESKTOP_FOLDER%", System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop));
				File.WriteAllText(Application.CommonAppDataPath + VG.W(15225), sample_settings);
				if (!Directory.Exists(service_exe_folder)) {
					Directory.CreateDirectory(service_exe_folder);
				}
				File.WriteAllBytes(service_exe_folder + "\\sample.eml", Properties.Resources.sample_eml);
			}
			catch {
			}
		}

		/// <summary>
		/// Only a service named EmailParserService whose status is Running selects service mode.
		/// Any other status, or any exception such as the service not being installed, leaves
		/// process mode.
		/// </summary>
		void lookup_service() {
			try {
				ServiceController ctlr = new ServiceController("EmailParserService");
				ServiceControllerStatus status = ctlr.Status;
				if (status == ServiceControllerStatus.Running) {
					m_running_service = true;
					connect_to_service();
					// The service is pointed at this user's settings file as soon as it is found.
					m_endpoint.Configure(RuntimeConfiguration.settings_path());
				}
				else {
					m_running_service = false;
				}
			}
			catch {
				m_running_service = false;
			}
		}

		/// <summary>
		/// Each call creates a new channel over the local named pipe endpoint and closes the one
		/// before. Callers reconnect before every service call.
		/// </summary>
		public void connect_to_service() {
			try {
				if (m_channel != null) m_channel.Abort();
				m_channel = new ChannelFactory<EmailParserService.EmailParserServiceDefinition>(new NetNamedPipeBinding(), new EndpointAddress("net.pipe://localhost/EmailParser"));
				m_endpoint = m_channel.CreateChannel();
			}
			catch {
				MessageBox.Show("Could not Create Connection to the Service Please Email Us");
			}
		}

		/// <summary>
		/// Creates the server end that worker processes or the service connect to for progress
		/// output. It is called again after each run ends, because the pipe allows one instance and
		/// one connection.
		/// </summary>
		private void startup_pipe() {
			try {
				PipeSecurity Security = new PipeSecurity();
				// Let the world read and write to this pipe. This is needed because app files are
				// in non-writable dir and our service runs as Local Service, which runs as some random user.
				SecurityIdentifier World_SID = new SecurityIdentifier(WellKnownSidType.WorldSid, null);
				Security.AddAccessRule(new PipeAccessRule(World_SID, PipeAccessRights.ReadWrite, System.Security.AccessControl.AccessControlType.Allow));
				// Give Admins full control
				SecurityIdentifier administrators_sid = new SecurityIdentifier(WindowsHelpers.local_administrator_sid());
				Security.AddAccessRule(new PipeAccessRule(administrators_sid, PipeAccessRights.FullControl, System.Security.AccessControl.AccessControlType.Allow));
				// Give authenticated users read and write access
				SecurityIdentifier authenticated_user_sid = new SecurityIdentifier(WellKnownSidType.AuthenticatedUserSid, null);
				Security.AddAccessRule(new PipeAccessRule(authenticated_user_sid, PipeAccessRights.ReadWrite, System.Security.AccessControl.AccessControlType.Allow));


				// This is an inbound, single-instance, asynchronous pipe with 4096-byte buffers.
				// The name must match the one the parser processes write to.
				// Under Mono a pipe cannot be made with a PipeSecurity, so there it is made without.
				m_pipe = new NamedPipeServerStream("PipeToEmailParserUI", PipeDirection.In, 1, PipeTransmissionMode.Byte, System.IO.Pipes.PipeOptions.Asynchronous, 0x1000, 0x1000, Type.GetType("Mono.Runtime") == null ? Security : null);
				// ClientConnected runs on a pool thread once a writer connects; that connection is
				// what marks a run as started.
				IAsyncResult nat = m_pipe.BeginWaitForConnection(new AsyncCallback(ClientConnected), null);
			}
			catch (Exception ee) {
				m_insidetray.log_error("Error creating pipe. (" + ee.Message + "). Progress will not be seen on the screen.");
				// A failed pipe also turns off service mode, because in service mode is_parsing
				// reads m_pipe.IsConnected.
				m_running_service = false;
			}
		}

		private void EmailParserLive_Completed(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e) {
			// Runs on the UI thread after the background load, so the tray learns the final mode
			// only here.
			m_outsidetray.m_top_form_has_running_service = this.m_running_service;
			SingleInstance.start(new SingleInstance.OpenFileHandler(open_file_from_other_instance), new SingleInstance.ActivateHandler(activate_from_other_instance), this);

			bool m_write_to_clipboard = m_insidetray.load_clipboard_option();
			m_outsidetray.fill_input_boxes_based_on_settings();

			string[] commands = System.Environment.GetCommandLineArgs();
			// Exactly one argument containing .accdb is treated as a settings file to import;
			// otherwise a run starts here if RunOnStart is set.
			if (2 == commands.Length && commands[1].Contains(".accdb")) {
				respond_to_accdb(commands[1]);
			}
			else if (global::EmailParser.Properties.Settings.Default.RunOnStart) {
				run_now(null, null);
			}

			// In process mode the local timer follows the keep-running setting. In service mode
			// the service schedules runs, and its latest output is replayed into the log.
			if (!m_running_service) {
				if (RuntimeConfiguration.m_do_keep_itself_running_bool) {
					start_the_process();
				}
				else {
					stop_the_process();
				}
			}
			else {
				string[] output2 = m_endpoint.GetMostRecentOutput();
				foreach (string a in output2) {
					m_insidetray.log_line(a);
				}
			}
			NW_InsideTray.set_manip_button_states(m_toolstrip1, true);
			m_outsidetray.m_ui_is_setup = true;
		}


		/// <summary>
		/// Scheduled tick on a pool thread. Ticks during a run are dropped, and any pending
		/// auto-close is cancelled first.
		/// </summary>
		public void timer_run_now(object sender, EventArgs e) {
			m_finished_timer.Stop();
			// don't run if running
			
			if (is_parsing()) {
				return;
			}
			// While a dialog has paused the scheduler, the tick only restarts the interval, so the
			// run waits a full period instead of starting under the dialog.
			if (m_turn_off_when_finished) {
				start_the_process();
			}
			else {
				run_now();
			}
		}

		void run_now(object sender, EventArgs e) {
			run_now();
		}

		/// <summary>
		/// The close is never cancelled. A running parse is stopped, the single-instance listener
		/// ends, and the window position is saved; errors are ignored.
		/// </summary>
		private void FormCloseQuery(object sender, FormClosingEventArgs e) {
			try {
				if (is_parsing()) {
					kill_process();
				}
				SingleInstance.stop();
				WindowPositionManager.save_window_position(this);
			}
			catch {
			}
		}

		/// <summary>
		/// Ignored during a run. The scheduler is paused while the dialog is open, then resumed,
		/// and the settings are saved and shown again.
		/// </summary>
		private void when_toolstrip_open_mail_file_is_clicked(object sender, EventArgs e) {
			if (is_parsing()) {
				return;
			}
			pause_scheduler();
			FormAddMbox form_add_mbox = new FormAddMbox();
			try {
				form_add_mbox.ShowDialog();
			}
			finally {
				if (form_add_mbox != null)
					form_add_mbox.Dispose();
			}
			resume_scheduler();
			RuntimeConfiguration.save_program_settings(RuntimeConfiguration.settings_path(), "");
			update_UI();
		}

		/// <summary>
		/// Only starts the run. The toolbar switches to its running state later, when the worker or
		/// service connects to the pipe; if starting throws, ParsingFinished puts the idle buttons
		/// back.
		/// </summary>
		private void run_now() {
			if (is_parsing()) {
				return;
			}
			m_insidetray.prepare_for_run();
			try {
				// In process mode, the run is a hidden copy of this executable started in worker
				// mode with the settings folder and the name of this window's pipe.
				if (!m_running_service) {
					BackgroundWorker bgw = new System.ComponentModel.BackgroundWorker();
					bgw.DoWork += new System.ComponentModel.DoWorkEventHandler(NotAService_DoWork);
					bgw.RunWorkerAsync();
				}
				else {
					try {
						// A fresh channel is made before the call, as connect_to_service's
						// contract requires.
						connect_to_service();
						m_endpoint.Run();
					}
					catch (Exception en) {
						DialogResult dr = MessageBox.Show("Could not connect: \n" + en.Message);
					}
				}
			}
			catch {
				ParsingFinished(null, null);
			}
		}

		/// <summary>
		/// Stops the current run through the service or by killing the worker process, and always
		/// cancels a pending auto-close.
		/// </summary>
		private void kill_process() {
			try {
				if (is_parsing()) {
					if (m_running_service) {
						connect_to_service();
						m_endpoint.Stop();
					}
					else {
						m_process.Kill();
						m_insidetray.log_error("Killed Process.");
					}
				}
				m_finished_timer.Stop();
			}
			catch (Exception en) {
				DialogResult dr = MessageBox.Show("Could not connect: \n" + en.Message);
			}
		}

		/// <summary>
		/// Process mode: true only while m_process exists and has not exited;
		/// InvalidOperationException, raised when the process was never started, counts as not
		/// parsing. Service mode: true while the service holds the progress pipe open.
		/// </summary>
		public bool is_parsing() {
			if (!m_running_service) {
				try {
					if (m_process != null && !m_process.HasExited) {
						return true;
					}
				}
				catch (System.InvalidOperationException en) {
					return false;
				}
				return false;
			}
			else {
				return m_pipe.IsConnected;
			}
		}

		/// <summary>
		/// Runs on a background worker. The arguments are WORKER_ARGUMENT, the quoted settings path
		/// and PipeName, and the worker uses them to load settings and report back on this window's
		/// pipe.
		/// </summary>
		public void NotAService_DoWork(Object sender, System.ComponentModel.DoWorkEventArgs e) {
			ProcessStartInfo start_info = new ProcessStartInfo();
			start_info.CreateNoWindow = true;
			start_info.FileName = Application.ExecutablePath;
			start_info.Arguments = "WORKER_ARGUMENT \"" + RuntimeConfiguration.settings_path() + "\" " + PipeName;
			start_info.WindowStyle = ProcessWindowStyle.Hidden;
			m_process = new Process();
			m_process.StartInfo = start_info;
			m_process.Start();
		}

		/// <summary>
		/// Reads one run's output until the writer closes the pipe, then resets the pipe and the
		/// buttons.
		/// </summary>
		private void ClientConnected(IAsyncResult ar) {
			m_pipe.EndWaitForConnection(ar);

			if (!m_running_service) {
				if (RuntimeConfiguration.m_do_keep_itself_running_bool) {
					// In process mode the scheduler is stopped during the run and restarted below,
					// so the next interval counts from the end of this run.
					stop_the_process();
				}
			}
			ParsingInProgress(null, null);

			m_outsidetray.set_progress_bar(0);
			StreamReader sr;
			string current_line;
			try {
				sr = new StreamReader(m_pipe);
				try {
					// Lines starting with <i set the progress bar, and lines starting with <s pick
					// a source; all others go to the log. For example, "<i42" sets progress to 42
					// and "<s3>x" selects source 3 with text "x".
					while ((current_line = sr.ReadLine()) != null) {
						if (current_line.Length > 1) {
							if (current_line[0] == '<') {
								if (current_line[1] == 'i') {
									try {
										// If the number does not parse, the line falls through and
										// is logged as text.
										int x = Int32.Parse(current_line.Substring(2));
										m_outsidetray.set_progress_bar(x);
										continue;
									}
									catch {
									}
								}
							}
						}
						if (current_line.Length > 1 && current_line[0] == '<') {
							if (current_line[1] == 's') {
								try {
									System.Text.RegularExpressions.Match match1 = System.Text.RegularExpressions.Regex.Match(current_line, "<s(?<id>\\d+)>(?<email>.*)");
									int source_id = Int32.Parse(match1.Groups["id"].ToString());
									string email_address = match1.Groups["email"].ToString();
									m_outsidetray.select_source(source_id, email_address);
									continue;
								}
								catch {
									// A malformed source line is dropped rather than logged.
									continue;
								}
							}
						}
						m_insidetray.log_line(current_line);
					}
				}
				finally {
					sr.Dispose();
				}
			}
			catch (Exception exc) {
				// the console application has terminated
			}
			// The pipe is recreated before the buttons are reset, so a run started right away can
			// connect.
			startup_pipe();
			// In run-until-done mode the window shows the stop button and closes after 5 seconds;
			// otherwise it returns to idle.
			if (RuntimeConfiguration.m_do_run_until_done_bool) {
				ParsingHasErrors();
			}
			else {
				ParsingFinished(null, null);
			}

			if (!m_running_service && RuntimeConfiguration.m_do_keep_itself_running_bool) {
				start_the_process();
			}

			// Every configured source is selected again after the run, refreshing the tray with
			// each source's address.
			foreach(EmailParser.Logic.EmailSources.EmailSourceBase some_source in RuntimeConfiguration.m_email_source_list) {
				m_outsidetray.select_source(some_source.id, some_source.email_address);
			}
		}

		void start_the_process() {
			// The interval is kept in minutes (the settings dialog sets it so) and has a floor of 5.
			// For example, 3 becomes 5, giving a 300000 ms interval.
			if (RuntimeConfiguration.m_timer_seconds_int <= 5) {
				RuntimeConfiguration.m_timer_seconds_int = 5;
			}
			m_timer.Enabled = true;
			m_timer.Interval = RuntimeConfiguration.m_timer_seconds_int * 60000;
			m_timer.Start();
		}

		/// <summary>
		/// Disables the local schedule; a run already in progress is not touched.
		/// </summary>
		void stop_the_process() {
			m_timer.Enabled = false;
			m_timer.Stop();
		}

		/// <summary>
		/// Running state: only the stop-manually button shows, at the run button's width, and the
		/// file and settings buttons are disabled. BeginInvoke queues the change without blocking
		/// the pipe reader.
		/// </summary>
		public void ParsingInProgress(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e) {
			try {
				if (InvokeRequired) {
					object o = BeginInvoke(new MethodInvoker(delegate {
						ParsingInProgress(sender, e);
					}));
				}
				else {
					m_toolstrip_button_stop_manually.Width = m_toolstrip_button_run_manually.Width;
					m_toolstrip_button_stop.Width = m_toolstrip_button_run_manually.Width;
					m_toolstrip_button_run_manually.Visible = false;
					m_toolstrip_button_stop_manually.Visible = true;
					m_toolstrip_button_stop.Visible = false;
					m_toolstrip_button_open_mail_file.Enabled = false;
					m_toolstrip_button_edit_settings.Enabled = false;
					m_outsidetray.m_ui_is_setup = false;
				}
			}
			catch {
			}
		}

		/// <summary>
		/// Idle state: the run button shows, editing is enabled again, the selected source is
		/// cleared and the progress bar gets -1.
		/// </summary>
		public void ParsingFinished(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e) {
			try {
				if (InvokeRequired) {
					object o = BeginInvoke(new MethodInvoker(delegate {
						ParsingFinished(sender, e);
					}));
				}
				else {
					m_toolstrip_button_run_manually.Visible = true;
					m_toolstrip_button_stop_manually.Visible = false;
					m_toolstrip_button_stop.Visible = false;
					m_toolstrip_button_open_mail_file.Enabled = true;
					m_toolstrip_button_edit_settings.Enabled = true;
					m_outsidetray.m_ui_is_setup = true;
					m_insidetray.clear_selected_source();
					m_outsidetray.set_progress_bar(-1);
				}
			}
			catch {
			}
		}


		/// <summary>
		/// Run-until-done state: only the stop button shows, editing stays disabled, and the
		/// auto-close timer starts. Invoke blocks the pipe thread until the state is set.
		/// </summary>
		public void ParsingHasErrors() {
			try {
				if (InvokeRequired) {
					object o = Invoke(new MethodInvoker(ParsingHasErrors));
				}
				else {
					m_insidetray.log_line2("");
					m_insidetray.log_line2("");
					m_insidetray.log_line2("Entering Settings:");

					m_finished_timer.Start();
					m_toolstrip_button_run_manually.Visible = false;
					m_toolstrip_button_stop_manually.Visible = false;
					m_toolstrip_button_stop.Visible = true;
					m_toolstrip_button_edit_settings.Enabled = false;
					m_toolstrip_button_open_mail_file.Enabled = false;
					m_outsidetray.m_ui_is_setup = false;
					m_insidetray.clear_selected_source();
					m_outsidetray.set_progress_bar(-1);
				}
			}
			catch {
			}
		}

		/// <summary>
		/// Opens the product web page in the default browser; the process handle is not used.
		/// </summary>
		private void toolStripButton15_Click(object sender, EventArgs e) {
			Process proc = Process.Start("https://www.emailparser.example/");
		}

		/// <summary>
		/// Brings the window back from the tray and puts it back in the taskbar.
		/// </summary>
		private void notifyIcon1_DoubleClick(object sender, EventArgs e) {
			Show();
			WindowState = FormWindowState.Normal;
			m_notifyicon1.Visible = false;
			ShowInTaskbar = true;
		}

		/// <summary>
		/// With "minimise to tray" set, a minimised window goes to the tray as at a minimised start.
		/// Hidden, it is out of the taskbar; ShowInTaskbar stays, as changing it makes Mono recreate
		/// the window, which then draws blank when restored. While the icon shows, the window is
		/// being restored from the tray (Mono resizes it still minimised on Show).
		/// </summary>
		private void NW_Resize(object sender, EventArgs e) {
			if (global::EmailParser.Properties.Settings.Default.MinimizeToSystemTray && WindowState == FormWindowState.Minimized && !m_notifyicon1.Visible) {
				m_notifyicon1.Visible = true;
				Hide();
			}
		}

		/// <summary>
		/// Handler of the tray menu's first item: it starts a run and then shows the window.
		/// </summary>
		private void exitToolStripMenuItem1_Click(object sender, EventArgs e) {
			run_now(null, null);
			notifyIcon1_DoubleClick(null, null);
		}

		private void hideToolStripMenuItem1_Click(object sender, EventArgs e) {
			Close();
		}

		private void toolStripLinkLabel1_LinkClicked(object sender, System.Windows.Forms.LinkClickedEventArgs e) {
			System.Diagnostics.Process.Start(e.LinkText);
		}

		/// <summary>
		/// Only file drops are accepted, as copies; other data leaves the effect at none.
		/// </summary>
		private void NW_DragEnter(object sender, DragEventArgs e) {
			if (e.Data.GetDataPresent(DataFormats.FileDrop)) {
				e.Effect = DragDropEffects.Copy;
			}
		}


		/// <summary>
		/// Only the first dropped file is used, and only if it ends in .accdb in any letter case.
		/// Its settings are loaded in merge mode, and the settings are saved even if loading
		/// failed.
		/// </summary>
		private void NW_DragDrop(object sender, DragEventArgs e) {
			string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);
			if (files.Length == 0) return;
			string file_name = files[0];
			if (file_name.EndsWith(".accdb", StringComparison.OrdinalIgnoreCase) ) {
				if (is_parsing()) {
					DialogResult dr = MessageBox.Show("Email Parser is Parsing and Can't Be Changed.");
					return;
				}
				try {
					string data_only_settings = RuntimeConfiguration.load_one_sample_settings_file(file_name, false);
					m_outsidetray.fill_input_boxes_based_on_settings();
					m_insidetray.log_line2("Successfully loaded saved program settings from " + file_name);
					if (data_only_settings.Length > 0) {
						// Each line of the data-only settings text is logged on its own line.
						string[] b = data_only_settings.Split(new char[] { '\n' });
						m_insidetray.log_line2("");
						m_insidetray.log_line2("");
						foreach (string a in b) {
							m_insidetray.log_line2(a);
						}
					}
				}
				catch (Exception exc) {
					m_insidetray.log_error("Error Loading Settings: " + exc.Message);
				}

				RuntimeConfiguration.save_program_settings(RuntimeConfiguration.settings_path(), "");
				return;
			}
			DialogResult dr3 = MessageBox.Show(file_name + "\n\nIs not a .accdb file. ");
		}

		/// <summary>
		/// Handler of the stop-manually button shown during a run.
		/// </summary>
		private void exitToolStripMenuItem_Click(object sender, EventArgs e) {
			kill_process();
		}

		/// <summary>
		/// Reloads the tray's input boxes from the current settings.
		/// </summary>
		public void update_UI() {
			m_outsidetray.fill_input_boxes_based_on_settings();
		}

		/// <summary>
		/// Despite its name, this writes through log_line2, the same path as ordinary log lines.
		/// </summary>
		public void log_error(string error) {
			m_insidetray.log_line2(error);
		}

		// The names the settings dialog (A.SettingsForm) calls after an import.
		public void XY(string notes) => log_error(notes);
		public void VY() => update_UI();

		/// <summary>
		/// Ignored during a run. The scheduler resumes as soon as the dialog closes; on OK the
		/// settings are saved and scheduling is applied again for the current mode.
		/// </summary>
		private void when_toolstrip_edit_settings_is_clicked(object sender, EventArgs e) {
			if (is_parsing()) {
				return;
			}
			pause_scheduler();
			prog_options form_prog_options = new prog_options(this, m_running_service);
			try {
				form_prog_options.ShowDialog(this);
				resume_scheduler();
				if (form_prog_options.DialogResult == DialogResult.OK) {
					RuntimeConfiguration.save_program_settings(RuntimeConfiguration.settings_path(), "");
					if (!m_running_service) {
						if (RuntimeConfiguration.m_do_keep_itself_running_bool) {
							start_the_process();
						}
						else {
							stop_the_process();
						}
					}
					else {
						// In service mode the local timer stays off, and the service is told to
						// reload the settings file.
						stop_the_process();
						connect_to_service();
						m_endpoint.Configure(RuntimeConfiguration.settings_path());
					}
				}
			}
			finally {
				if (form_prog_options != null)
					form_prog_options.Dispose();
			}
		}

		

		/// <summary>
		/// Imports a settings file only when idle and the file exists. Merge passes false and
		/// Replace passes true to load_one_sample_settings_file; any other choice changes nothing.
		/// </summary>
		private void respond_to_accdb(string filename) {
			if (is_parsing()) {
				DialogResult dr = MessageBox.Show("Email Parser is Parsing and Can't Be Changed.");
				return;
			}

			if (!File.Exists(filename)) {
				DialogResult dr = MessageBox.Show(filename + "\n\nDoesn't exist. ");
				return;
			}
			MergeOrReplaceSettings form_merge = new MergeOrReplaceSettings(filename);
			try {
				DialogResult dr = form_merge.ShowDialog();
				switch (form_merge.m_result) {
					case MergeOrReplaceSettings.MergeOrReplaceDialogResult.Merge:
						string data_only_settings = RuntimeConfiguration.load_one_sample_settings_file(filename, false);
						m_insidetray.log_line("Successfully loaded saved program settings from " + filename);
						update_UI();
						if (data_only_settings.Length > 0) {
							m_insidetray.log_line2("");
							m_insidetray.log_line2("");
							m_insidetray.log_line2(data_only_settings);
							m_insidetray.log_line2("");
							m_insidetray.log_line2("");
						}
						break;
					case MergeOrReplaceSettings.MergeOrReplaceDialogResult.Replace:
						data_only_settings = RuntimeConfiguration.load_one_sample_settings_file(filename, true);
						m_insidetray.log_line("Successfully loaded saved program settings from " + filename);
						update_UI();
						if (data_only_settings.Length > 0) {
							
							m_insidetray.log_line2("");
							m_insidetray.log_line2("");
							m_insidetray.log_line2(data_only_settings);
							m_insidetray.log_line2("");
							m_insidetray.log_line2("");
						}
						break;
					default:
						break;
				}
			}
			finally {
				if (form_merge != null)
					form_merge.Dispose();
			}
		}

		/// <summary>
		/// Called by the single-instance listener from another thread. Invoke runs it on the UI
		/// thread and blocks until the import dialog is closed.
		/// </summary>
		public void open_file_from_other_instance(string filename) {
			if (InvokeRequired) {
				SingleInstance.OpenFileHandler d = new SingleInstance.OpenFileHandler(open_file_from_other_instance);
				object o = Invoke(d, new object[] { filename });
				return;
			}
			if (WindowState == FormWindowState.Minimized) {
				WindowState = FormWindowState.Normal;
			}
			Activate();
			BringToFront();
			respond_to_accdb(filename);
		}

		public void activate_from_other_instance() {
			if (InvokeRequired) {
				SingleInstance.ActivateHandler d = new SingleInstance.ActivateHandler(activate_from_other_instance);
				Invoke(d, new object[0]);
				return;
			}
			if (WindowState == FormWindowState.Minimized) {
				WindowState = FormWindowState.Normal;
			}
			Activate();
			BringToFront();
		}

		/// <summary>
		/// Service mode asks the service to pause; process mode sets the flag that turns timer
		/// ticks into interval restarts.
		/// </summary>
		public void pause_scheduler() {
			if (m_running_service) {
				connect_to_service();
				m_endpoint.PauseScheduler();
			}
			else {
				m_turn_off_when_finished = true;
			}
		}

		public void resume_scheduler() {
			if (m_running_service) {
				connect_to_service();
				m_endpoint.ResumeScheduler();
			}
			else {
				m_turn_off_when_finished = false;
			}
		}

		/// <summary>
		/// Handler of the stop button shown after a run-until-done run. It cancels the auto-close
		/// and returns to idle.
		/// </summary>
		private void log_info_clicked(object sender, EventArgs e) {
			m_finished_timer.Stop();
			ParsingFinished(sender, null);
			log_error("Running Until Complete.");
		}

		/// <summary>
		/// Shows the license dialog centred on this window, then updates the register button and
		/// title to match the new status.
		/// </summary>
		private void toolStripButton5_Click(object sender, EventArgs e) {
			FormLicense form_license = new FormLicense(LicenseRegistration.status(), LicenseRegistration.evaluation_days_left());
			form_license.Owner = this;
			form_license.StartPosition = FormStartPosition.CenterParent;
			DialogResult dr = form_license.ShowDialog();
			update_license_status();
		}

		protected override void Dispose(bool disposing) {
			if (disposing) {
				if (components != null)
					components.Dispose();
				// Mono's NotifyIcon(IContainer) does not join the container; a tray icon left to its
				// finalizer stops the process from ending.
				m_notifyicon1.Dispose();
			}
			base.Dispose(disposing);
		}
	}

}
