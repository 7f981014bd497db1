using System;
using System.IO;
using System.IO.Pipes;
using System.Threading;
using System.Windows.Forms;

namespace EmailParser.Helpers {
	/// <summary>
	/// Hands a second start over to the running copy. The running window listens on a local pipe
	/// (start); a later copy (Program, under the name IW) connects and sends one line: empty to
	/// activate the window (C), or the name of a settings file to open (V).
	/// </summary>
	public static class SingleInstance {
		public delegate void OpenFileHandler(string filename);
		public delegate void ActivateHandler();

		private const string PipeName = "SINGLE_INSTANCE_PIPE";
		private static bool m_stopped;
		// The connection other_instance_running made; C or V sends on it.
		private static NamedPipeClientStream m_running;

		public static void start(OpenFileHandler open_file, ActivateHandler activate, Form form) {
			m_stopped = false;
			Thread listener = new Thread(delegate () {
				while (!m_stopped) {
					string line = null;
					try {
						using (NamedPipeServerStream pipe = new NamedPipeServerStream(PipeName, PipeDirection.In)) {
							pipe.WaitForConnection();
							line = new StreamReader(pipe).ReadLine();
						}
					}
					catch {
						return;
					}
					// A connection that ends without a line sent nothing to do.
					if (line == null || m_stopped) {
						continue;
					}
					if (line.Length == 0) {
						form.BeginInvoke(activate);
					}
					else {
						form.BeginInvoke(open_file, line);
					}
				}
			});
			listener.IsBackground = true;
			listener.Start();
		}

		public static void stop() {
			m_stopped = true;
			// Wakes the listener from its wait so that it ends.
			send("");
		}

		/// <summary>
		/// Named mutexes are not shared between processes under Mono, so the start also asks the
		/// pipe whether a copy is running.
		/// </summary>
		public static bool other_instance_running() {
			try {
				NamedPipeClientStream pipe = new NamedPipeClientStream(".", PipeName, PipeDirection.Out);
				pipe.Connect(500);
				m_running = pipe;
				return true;
			}
			catch {
				return false;
			}
		}

		public static void C() {
			send("");
		}

		public static void V(string filename) {
			send(filename);
		}

		private static void send(string line) {
			try {
				NamedPipeClientStream running = m_running;
				m_running = null;
				using (NamedPipeClientStream pipe = running ?? new NamedPipeClientStream(".", PipeName, PipeDirection.Out)) {
					if (running == null) {
						pipe.Connect(2000);
					}
					StreamWriter writer = new StreamWriter(pipe);
					writer.WriteLine(line);
					writer.Flush();
				}
			}
			catch {
			}
		}
	}
}
