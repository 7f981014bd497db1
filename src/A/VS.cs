/*
 * Keeps the program's whole configuration in static, program-wide state: email sources (each
 * owning a list of filters), parsers, automated processes, and a set of scalar settings.
 * SaveConfig writes all of it as XML into a folder. LoadConfig either replaces the in-memory state
 * with a file's contents or merges a file into it, renumbering clashing ids and copying per-id
 * data subfolders. Zip import extracts to a temporary folder and then goes through LoadConfig; zip
 * export saves first and then packs the file and the data folders. Items point at each other by
 * integer id, and a negative reference marks the error branch; the remaining methods resolve,
 * walk, relate and repair those references.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml.Serialization;

using EmailParser.Logic;
using EmailParser.Logic.EmailParsers;
using EmailParser.Logic.EmailSources;
using EmailParser.Logic.AutomatedProcesses;

using Ionic.Zip;

namespace A {

	/// <summary>
	/// Every member is static, so there is a single shared configuration. LoadConfig assigns new
	/// list objects to the three list fields, so a caller that kept an earlier list reference will
	/// not see items loaded afterwards.
	/// </summary>
	public static class VS {

		/// <summary>
		/// Sources, their filters, parsers and processes all draw ids from one shared space.
		/// GetNewId checks all four kinds, and the reference fields below hold ids from any of
		/// them.
		/// </summary>
		public static List<EmailSourceBase> email_sources = new List<EmailSourceBase>();
		public static List<EmailParser.Logic.EmailParsers.EmailParser> email_parsers = new List<EmailParser.Logic.EmailParsers.EmailParser>();
		public static List<AutomatedProcessBase> automated_processes = new List<AutomatedProcessBase>();

		public static bool check_email_sources_automatically = false;
		public static bool close_automatically_when_finished = false;
		/// <summary>
		/// Timer period in seconds. It is also exposed as D and as m_timer_seconds_int, and all
		/// three names read and write this same field.
		/// </summary>
		public static int check_email_sources_automatically_seconds_period = 5;
		public static bool log_progress_output_to_text_file = false;
		public static string log_file_path = "";
		public static int limit_log_file_size_to_MB = 4;
		public static bool manually_set_process_priority = false;
		public static int process_priority = 2;

		public static ExcelHelper helper = new ExcelHelper();

		/// <summary>
		/// Set by LoadConfig to the custom folder when one is given, otherwise to the folder being
		/// loaded. Export and zip import read it back as the place where the config file and the
		/// numbered data folders live.
		/// </summary>
		private static string config_folder_path = "";

		/// <summary>
		/// Each short-named member from here to FW forwards unchanged to the descriptively named
		/// field or method it wraps. Writing through either name changes the same storage.
		/// </summary>
		public static List<EmailSourceBase> U => email_sources;
		public static List<EmailParser.Logic.EmailParsers.EmailParser> W => email_parsers;
		public static List<AutomatedProcessBase> Y => automated_processes;
		public static bool B { get => check_email_sources_automatically; set => check_email_sources_automatically = value; }
		public static bool S { get => close_automatically_when_finished; set => close_automatically_when_finished = value; }
		public static int D { get => check_email_sources_automatically_seconds_period; set => check_email_sources_automatically_seconds_period = value; }
		public static bool J { get => log_progress_output_to_text_file; set => log_progress_output_to_text_file = value; }
		public static string E { get => log_file_path; set => log_file_path = value; }
		public static int T { get => limit_log_file_size_to_MB; set => limit_log_file_size_to_MB = value; }
		public static bool V { get => manually_set_process_priority; set => manually_set_process_priority = value; }
		public static int C { get => process_priority; set => process_priority = value; }
		public static string L(string folder_path, bool replace_existing = false, string custom_folder_path = null) => LoadConfig(folder_path, replace_existing, custom_folder_path);
		public static string Z() => GetConfigFolder();
		public static string YW(string zipPath, bool replace_existing = false) => ImportConfigFromZip(zipPath, replace_existing);
		public static int SW(List<int> reserved_ids = null) => GetNewId(reserved_ids);
		public static bool VW(EmailFilter filter) => CheckFilter(filter);
		public static void FW() => RemoveBrokenReferences();
		// The names the main window (EvneFen.NW) calls the store by, as RuntimeConfiguration.
		public static List<EmailSourceBase> m_email_source_list => email_sources;
		/// <summary>
		/// Unlike the two properties after it, this alias can also be set, and setting it changes
		/// the timer period.
		/// </summary>
		public static int m_timer_seconds_int { get => check_email_sources_automatically_seconds_period; set => check_email_sources_automatically_seconds_period = value; }
		public static bool m_do_keep_itself_running_bool => check_email_sources_automatically;
		public static bool m_do_run_until_done_bool => close_automatically_when_finished;
		public static string settings_path() => GetConfigFolder();
		public static string load_program_settings(string folder_path, bool replace_existing = false, string custom_folder_path = null) => LoadConfig(folder_path, replace_existing, custom_folder_path);
		public static void save_program_settings(string folder_path, string notes = "") => SaveConfig(folder_path, notes);
		public static string load_one_sample_settings_file(string zipPath, bool replace_existing = false) => ImportConfigFromZip(zipPath, replace_existing);
		/// <summary>
		/// Despite its name, this only runs the legacy-folder migration below; it loads nothing.
		/// </summary>
		public static void ProgramConfiguration() => MigrateOldConfigFolders();

		public static string GetConfigFolder() {
			return config_folder_path;
		}

		/// <summary>
		/// Serializes into a sibling file whose name is the target name plus a suffix, and only
		/// then copies that file over the target. An exception while serializing therefore leaves
		/// the previous config file as it was.
		/// </summary>
		public static void SaveConfig(string folder_path, string notes = "") {
			string filename = folder_path + VG.W(15225);
			if (!Directory.Exists(folder_path)) {
				Directory.CreateDirectory(folder_path);
			}

			FileStream xmlFileStream = null;
			try {
				xmlFileStream = new FileStream(filename + VG.W(84651), FileMode.Create);
				// Locks the whole possible byte range for as long as the XML is being written.
				xmlFileStream.Lock(0, Int64.MaxValue);
				XmlSerializer xmlSerializer = new XmlSerializer(typeof(SerializableState));
				SerializableState state = new SerializableState();
				state.email_sources = email_sources;
				state.email_parsers = email_parsers;
				state.automated_processes = automated_processes;
				state.check_email_sources_automatically = check_email_sources_automatically;
				state.close_automatically_when_finished = close_automatically_when_finished;
				state.check_email_sources_automatically_seconds_period = check_email_sources_automatically_seconds_period;
				state.log_progress_output_to_text_file = log_progress_output_to_text_file;
				state.log_file_path = log_file_path;
				state.limit_log_file_size_to_MB = limit_log_file_size_to_MB;
				state.manually_set_process_priority = manually_set_process_priority;
				state.process_priority = process_priority;
				// Stores the running assembly's version as the file format. When the file is read
				// back, GetConfigFileFormat turns this into a number, and LoadConfig compares that
				// number with 35.
				state.config_file_format = typeof(VS).Assembly.GetName().Version.ToString();
				state.notes = notes;

				xmlSerializer.Serialize(xmlFileStream, state);
				xmlFileStream.Unlock(0, Int64.MaxValue);
				xmlFileStream.Close();
				// The stream is set to null after closing so that, if the copy or delete below
				// throws, the catch block does not try to unlock or close it a second time.
				xmlFileStream = null;

				// Overwrites the real config file with the finished temporary file, then removes
				// the temporary one.
				File.Copy(filename + VG.W(84651), filename, true);
				File.Delete(filename + VG.W(84651));
			}
			catch (Exception e) {
				if (xmlFileStream != null) {
					xmlFileStream.Unlock(0, Int64.MaxValue);
					xmlFileStream.Close();
				}
				// Joins the exception message with up to two levels of inner-exception messages.
				// The same pattern is repeated in every catch block in this class.
				string message = e.Message;
				if (e.InnerException != null) {
					message = message + VG.W(84662) + e.InnerException.Message;
					if (e.InnerException.InnerException != null) {
						message = message + VG.W(84662) + e.InnerException.InnerException.Message;
					}
				}
				// Failures are passed to US.T and not rethrown, so the caller gets no exception
				// when a save fails.
				US.T("Error serializing config file " + filename + message, US.MessageType.error, null, null);
			}
		}

		/// <summary>
		/// Returns the notes stored in the file, or an empty string when the file is missing or
		/// fails to load. The config folder is switched before anything is checked, so even a
		/// missing file changes where later saves and exports go.
		/// </summary>
		public static string LoadConfig(string folder_path, bool replace_existing = false, string custom_folder_path = null) {
			if (custom_folder_path != null) {
				config_folder_path = custom_folder_path;
			} else {
				config_folder_path = folder_path;
			}
			// The file is read from folder_path, not from custom_folder_path. The custom folder is
			// only the destination for data folders and for the merged save.
			string filename = folder_path + VG.W(15225);
			// With no file there is nothing to load. A replace still clears the three lists but
			// keeps the scalar settings; a merge leaves everything as it was.
			if (!File.Exists(filename)) {
				if (replace_existing) {
					email_sources.Clear();
					email_parsers.Clear();
					automated_processes.Clear();
				}
				return "";
			}

			// This state object gathers the result. On a merge it starts with the current items,
			// so items loaded from the file are appended after them.
			SerializableState state = new SerializableState();
			state.email_sources = new List<EmailSourceBase>();
			state.email_parsers = new List<EmailParser.Logic.EmailParsers.EmailParser>();
			state.automated_processes = new List<AutomatedProcessBase>();

			List<int> old_ids = new List<int>();

			if (!replace_existing) {
				state.email_sources.AddRange(email_sources);
				state.email_parsers.AddRange(email_parsers);
				state.automated_processes.AddRange(automated_processes);

				// The ids already in use; any loaded item that carries one of them gets
				// renumbered. On a replace this list stays empty, so loaded ids are kept as they
				// are.
				old_ids = CollectIds(state);
			}

			try {
				string xml = File.ReadAllText(filename);
				xml = xml.Replace(VG.W(84768), "");

				// A file whose format number is below 35 is rewritten before it is parsed. A file
				// whose format cannot be read counts as 0 and is rewritten as well.
				if (GetConfigFileFormat(filename) < 35) {
					xml = UpgradeConfigXml(xml);
				}

				SerializableState loaded_state = new XmlSerializer(typeof(SerializableState)).Deserialize(new StringReader(xml)) as SerializableState;

				// Only a replace takes the scalar settings from the file. A merge keeps the
				// current ones: state holds default values for them, and they are copied back
				// below only on a replace.
				if (replace_existing) {
					// E() is called on each current source only on a replace, and before the lists
					// are swapped out, so it reaches exactly the sources that are about to be
					// dropped.
					foreach (EmailSourceBase source in email_sources) {
						source.E();
					}

					state.check_email_sources_automatically = loaded_state.check_email_sources_automatically;
					state.close_automatically_when_finished = loaded_state.close_automatically_when_finished;
					state.check_email_sources_automatically_seconds_period = loaded_state.check_email_sources_automatically_seconds_period;
					state.log_progress_output_to_text_file = loaded_state.log_progress_output_to_text_file;
					state.log_file_path = loaded_state.log_file_path;
					state.limit_log_file_size_to_MB = loaded_state.limit_log_file_size_to_MB;
					state.manually_set_process_priority = loaded_state.manually_set_process_priority;
					state.process_priority = loaded_state.process_priority;
				}

				// Renumbering changes loaded_state in place, so references between loaded items
				// follow their new ids before those items are appended. The returned map pairs
				// each loaded id with its final id.
				Dictionary<int, int> new_ids = RemapConflictingIds(old_ids, loaded_state);

				state.email_sources.AddRange(loaded_state.email_sources);
				state.email_parsers.AddRange(loaded_state.email_parsers);
				state.automated_processes.AddRange(loaded_state.automated_processes);

				// Up to this point an exception leaves the in-memory state untouched. A failure
				// after this line, for example while copying data folders or saving, reaches the
				// catch block with the new state already in place.
				email_sources = state.email_sources;
				email_parsers = state.email_parsers;
				automated_processes = state.automated_processes;

				if (replace_existing) {
				check_email_sources_automatically = state.check_email_sources_automatically;
				close_automatically_when_finished = state.close_automatically_when_finished;
				check_email_sources_automatically_seconds_period = state.check_email_sources_automatically_seconds_period;
				log_progress_output_to_text_file = state.log_progress_output_to_text_file;
				log_file_path = state.log_file_path;
				limit_log_file_size_to_MB = state.limit_log_file_size_to_MB;
				manually_set_process_priority = state.manually_set_process_priority;
				process_priority = state.process_priority;
				}

				// Runs over every parser now held, so on a merge it also rewrites the test text of
				// parsers that were already in memory.
				foreach (EmailParser.Logic.EmailParsers.EmailParser parser in email_parsers) {
					foreach (FieldBase field in parser.fields) {
						field.test_input_text = field.test_input_text.Replace(VG.W(4616), VG.W(71753));
					}
				}

				// Copies each data subfolder whose name is a loaded id into the custom folder
				// under the id that item now has. For example, if source 3 was renumbered to 7,
				// the files in folder_path/3 go to custom/7. Subfolders with non-numeric names,
				// and ids not in the map, are skipped.
				if (custom_folder_path != null) {
					// The paths are compared in full form, so copying is skipped when both
					// arguments name the same folder, even if they are written differently.
					if (!string.Equals(Path.GetFullPath(folder_path), Path.GetFullPath(custom_folder_path))) {
						foreach (string data_folder in Directory.GetDirectories(folder_path)) {
							int id;
							try {
								id = int.Parse(Path.GetFileName(data_folder));
							}
							catch {
								continue;
							}

							if (new_ids.ContainsKey(id)) {
								int new_id = new_ids[id];
								string new_data_folder = custom_folder_path + VG.W(77379) + new_id.ToString();
								// An existing target folder has its top-level files deleted before
								// the copy, while its subfolders are kept. Because the old files
								// are gone, the File.Copy below, which does not overwrite, will
								// not hit files of the same name.
								if (Directory.Exists(new_data_folder)) {
									foreach (string file in Directory.GetFiles(new_data_folder)) {
										File.Delete(file);
									}
								}
								else {
									Directory.CreateDirectory(new_data_folder);
								}

								foreach (string file in Directory.GetFiles(data_folder)) {
									File.Copy(file, new_data_folder + VG.W(77379) + Path.GetFileName(file));
								}
							}
						}
					}
				}

				if (custom_folder_path != null) {
					// This check compares the raw strings, not full paths, so two spellings of the
					// same folder still cause a save.
					if (!string.Equals(folder_path, custom_folder_path)) {
						// Writes the merged result into the custom folder with empty notes. That
						// folder then holds the config file that matches the data folders just
						// copied into it.
						SaveConfig(custom_folder_path, "");
					}
				}

				return loaded_state.notes;
			}
			catch (Exception e) {
				string message = e.Message;
				if (e.InnerException != null) {
					message = message + VG.W(84662) + e.InnerException.Message;
					if (e.InnerException.InnerException != null) {
						message = message + VG.W(84662) + e.InnerException.InnerException.Message;
					}
				}
				US.T(VG.W(84970) + filename + VG.W(84662) + message, US.MessageType.error, null, null);
				US.T(VG.W(85077) + filename + VG.W(85204), US.MessageType.error, null, null);
				// Keeps a copy of the file that failed to load under a suffixed name, overwriting
				// any earlier copy, and returns an empty string as it does for a missing file.
				File.Copy(filename, filename + VG.W(85376), true);
				return "";
			}
		}

		/// <summary>
		/// Looks for legacy folders next to the application data folder. Only the first legacy name
		/// in the list that exists is moved, after which the method returns. There is no catch
		/// block, so an exception from a move, such as a name already present at the target,
		/// reaches the caller.
		/// </summary>
		public static void MigrateOldConfigFolders() {
			string parent_folder = Path.GetFullPath(Application.UserAppDataPath + VG.W(85385));

			string[] old_folders = new string[] {
				VG.W(85394),
				VG.W(85409),
				VG.W(85424),
				VG.W(85439),
				VG.W(85454),
				VG.W(85469),
				VG.W(85520),
				VG.W(85571),
				VG.W(85634)
			};

			foreach (string old_folder in old_folders) {
				if (Directory.Exists(parent_folder + old_folder)) {
					if (!Directory.Exists(Application.UserAppDataPath)) {
						Directory.CreateDirectory(Application.UserAppDataPath);
					}

					foreach (string old in Directory.GetFiles(parent_folder + old_folder)) {
						// Files and subfolders are moved straight into UserAppDataPath, so the
						// migrated folder's contents become the current folder's contents.
						File.Move(old, Application.UserAppDataPath + VG.W(77379) + Path.GetFileName(old));
					}

					foreach (string old in Directory.GetDirectories(parent_folder + old_folder)) {
						Directory.Move(old, Application.UserAppDataPath + VG.W(77379) + Path.GetFileName(old));
					}

					return;
				}
			}
		}

		/// <summary>
		/// Lists the id of every source, filter, parser and process in the given state, in that
		/// order, with duplicates kept.
		/// </summary>
		private static List<int> CollectIds(SerializableState state) {
			List<int> currentIds = new List<int>();

			foreach (EmailSourceBase source in state.email_sources) {
				currentIds.Add(source.id);

				foreach (EmailFilter filter in source.email_filters) {
					currentIds.Add(filter.id);
				}
			}

			foreach (EmailParser.Logic.EmailParsers.EmailParser parser in state.email_parsers) {
				currentIds.Add(parser.id);
			}

			foreach (AutomatedProcessBase process in state.automated_processes) {
				currentIds.Add(process.id);
			}

			return currentIds;
		}

		/// <summary>
		/// Returns the smallest positive integer not in the list. For example, {1, 2, 4} gives 3
		/// and an empty list gives 1. It never returns 0.
		/// </summary>
		private static int GetFirstFreeId(List<int> currentIds) {
			int id = 0;
			bool exists;

			do {
				id++;
				exists = currentIds.Exists(x => x == id);
			} while (exists);

			return id;
		}

		/// <summary>
		/// For each loaded item whose id is already in use, picks the first id that is free both
		/// among the ids in use and among the loaded ids, then moves the item and every reference
		/// to it onto that id. For example, with 1 and 2 in use and loaded ids {1, 3}, the loaded
		/// item 1 becomes 4, and a loaded parser that pointed at 1 now points at 4.
		/// </summary>
		private static Dictionary<int, int> RemapConflictingIds(List<int> idsInUse, SerializableState state) {
			Dictionary<int, int> new_ids = new Dictionary<int, int>();

			foreach (EmailSourceBase source in state.email_sources) {
				if (idsInUse.Exists(x => x == source.id)) {
					int oldId = source.id;
					List<int> currentIds = new List<int>();
					currentIds.AddRange(idsInUse);
					// The loaded ids are collected again for each clash because earlier ReplaceId
					// calls may have changed them. Without this, two clashing items could be given
					// the same new id.
					currentIds.AddRange(CollectIds(state));

					int newId = GetFirstFreeId(currentIds);
					ReplaceId(oldId, newId, state);
					new_ids[oldId] = newId;
				}
				else {
					// Ids that do not clash are still entered in the map, mapped to themselves, so
					// the data-folder copy in LoadConfig finds every loaded item.
					new_ids[source.id] = source.id;
				}

				foreach (EmailFilter filter in source.email_filters) {
					if (idsInUse.Exists(x => x == filter.id)) {
						int oldId = filter.id;
						List<int> currentIds = new List<int>();
						currentIds.AddRange(idsInUse);
						currentIds.AddRange(CollectIds(state));

						int newId = GetFirstFreeId(currentIds);
						ReplaceId(oldId, newId, state);
						new_ids[oldId] = newId;
					}
					else {
						new_ids[filter.id] = filter.id;
					}
				}
			}

			foreach (EmailParser.Logic.EmailParsers.EmailParser parser in state.email_parsers) {
				if (idsInUse.Exists(x => x == parser.id)) {
					int oldId = parser.id;
					List<int> currentIds = new List<int>();
					currentIds.AddRange(idsInUse);
					currentIds.AddRange(CollectIds(state));

					int newId = GetFirstFreeId(currentIds);
					ReplaceId(oldId, newId, state);
					new_ids[oldId] = newId;
				}
				else {
					new_ids[parser.id] = parser.id;
				}
			}

			foreach (AutomatedProcessBase process in state.automated_processes) {
				if (idsInUse.Exists(x => x == process.id)) {
					int oldId = process.id;
					List<int> currentIds = new List<int>();
					currentIds.AddRange(idsInUse);
					currentIds.AddRange(CollectIds(state));

					int newId = GetFirstFreeId(currentIds);
					ReplaceId(oldId, newId, state);
					new_ids[oldId] = newId;
				}
				else {
					new_ids[process.id] = process.id;
				}
			}

			return new_ids;
		}

		/// <summary>
		/// Rewrites oldId to newId on every item id and every reference in the given state only;
		/// the live lists are not touched. A filter's source reference is compared as it stands,
		/// while parser and process references are compared by absolute value and keep their sign,
		/// so -1 becomes -4 when 1 is mapped to 4.
		/// </summary>
		private static void ReplaceId(int oldId, int newId, SerializableState state) {
			foreach (EmailSourceBase source in state.email_sources) {
				if (source.id == oldId) {
					source.id = newId;
				}

				foreach (EmailFilter filter in source.email_filters) {
					if (filter.id == oldId) {
						filter.id = newId;
					}

					if (filter.filters_email_from_the_email_source_id == oldId) {
						filter.filters_email_from_the_email_source_id = newId;
					}

					for (int j = 0; j < filter.ids_of_additional_filters.Count; j++) {
						if (filter.ids_of_additional_filters[j] == oldId) {
							filter.ids_of_additional_filters[j] = newId;
						}
					}
				}
			}

			foreach (EmailParser.Logic.EmailParsers.EmailParser parser in state.email_parsers) {
				if (parser.id == oldId) {
					parser.id = newId;
				}

				if (Math.Abs(parser.applied_to_emails_from_emailsource_or_filter_id) == oldId) {
					if (parser.applied_to_emails_from_emailsource_or_filter_id < 0) {
						parser.applied_to_emails_from_emailsource_or_filter_id = -newId;
					}
					else {
						parser.applied_to_emails_from_emailsource_or_filter_id = newId;
					}
				}
			}

			foreach (AutomatedProcessBase process in state.automated_processes) {
				if (process.id == oldId) {
					process.id = newId;
				}

				if (Math.Abs(process.apply_to_output_from_id) == oldId) {
					if (process.apply_to_output_from_id < 0) {
						process.apply_to_output_from_id = -newId;
					}
					else {
						process.apply_to_output_from_id = newId;
					}
				}
			}
		}

		public static string ImportConfigFromZip(string zipPath, bool replace_existing = false) {
			try {
				// Retries random folder numbers from 0 to 999 until it finds one that does not
				// exist yet under the temp path.
				Random rd = new Random();
				string folder;
				do {
					string tempPath = Path.GetTempPath();
					string separator = VG.W(77379);
					int random = rd.Next(1000);
					folder = tempPath + separator + random.ToString(CultureInfo.InvariantCulture);
				} while (Directory.Exists(folder));
				Directory.CreateDirectory(folder);

				ExtractZip(zipPath, folder);

				// Passes the current config folder as the custom folder. LoadConfig then copies
				// the zip's data folders there and saves the merged or replaced config into it.
				string res = LoadConfig(folder, replace_existing, GetConfigFolder());

				Directory.Delete(folder, true);

				return res;
			}
			catch (Exception e) {
				string message = e.Message;
				if (e.InnerException != null) {
					message = message + VG.W(84662) + e.InnerException.Message;
					if (e.InnerException.InnerException != null) {
						message = message + VG.W(84662) + e.InnerException.InnerException.Message;
					}
				}

				US.T(VG.W(85697) + message, US.MessageType.error, null, null);
				return "";
			}
		}

		/// <summary>
		/// Saves first so that the zipped config file matches what is in memory. Errors are passed
		/// to US.T, not thrown.
		/// </summary>
		public static void ExportConfigToZip(string filename, string notes = "", bool includeDataFolders = true, bool genericFileName = true, EventHandler<SaveProgressEventArgs> progress_function = null) {
			try {
				string folder = GetConfigFolder();

				SaveConfig(folder, notes);

				if (File.Exists(filename)) {
					File.Delete(filename);
				}

				using (ZipFile outputFile = new ZipFile(filename)) {
					outputFile.CompressionLevel = Ionic.Zlib.CompressionLevel.BestSpeed;
					// Entries are stored without compression and without encryption. The
					// 4194304-byte buffer is 4 × 1024 × 1024, which is 4 MiB.
					outputFile.CompressionMethod = CompressionMethod.None;
					outputFile.Encryption = EncryptionAlgorithm.None;
					outputFile.BufferSize = 4194304;
					// For a non-generic name, a temporary copy of the config file gets one
					// substring replaced and is added under a different entry name. The config
					// file on disk is left unchanged.
					if (!genericFileName) {
						string tempFileName = Path.GetTempFileName();

						File.Copy(folder + VG.W(15225), tempFileName, true);

						string tempContent = File.ReadAllText(tempFileName);
						tempContent = tempContent.Replace(VG.W(85778), VG.W(85825));

						File.WriteAllText(tempFileName, tempContent);

						ZipEntry tempEntry = outputFile.AddFile(tempFileName, VG.W(77379));
						tempEntry.FileName = VG.W(85868);
					}
					else {
						ZipEntry configEntry = outputFile.AddFile(folder + VG.W(15225), VG.W(77379));
					}

					if (includeDataFolders) {
						// Adds each subfolder of the config folder to the zip under its own folder
						// name, so the numbered data folders sit at the top level next to the
						// config file.
						foreach (string dataFolder in Directory.GetDirectories(config_folder_path)) {
							string folderName = new DirectoryInfo(dataFolder).Name;
							outputFile.AddDirectory(dataFolder, folderName);
						}
					}

					if (progress_function != null) {
						// The handler is attached just before Save, so it receives the progress
						// events of that Save.
						outputFile.SaveProgress += progress_function;
					}

					outputFile.Save();
				}
			}
			catch (Exception e) {
				string message = e.Message;
				if (e.InnerException != null) {
					message = message + VG.W(84662) + e.InnerException.Message;
					if (e.InnerException.InnerException != null) {
						message = message + VG.W(84662) + e.InnerException.InnerException.Message;
					}
				}

				US.T(VG.W(85893) + message, US.MessageType.error, null, null);
			}
		}

		/// <summary>
		/// Reads the zip entries one after another from a single stream and copies each entry's
		/// bytes straight from the stream. Entries with an empty file name part, such as directory
		/// entries, produce no file; the folders they would create come into being as files inside
		/// them are written.
		/// </summary>
		public static void ExtractZip(string zipPath, string extractPath) {
			ZipInputStream reader = new ZipInputStream(File.OpenRead(zipPath));
			ZipEntry entry;

			while ((entry = reader.GetNextEntry()) != null) {
				string dstDir = extractPath;
				string dstFileName = Path.GetFileName(entry.FileName);

				if (dstDir != "") {
					Directory.CreateDirectory(dstDir);
				}

				if (dstFileName != String.Empty) {
					// Entries whose name contains this substring are skipped. Every other entry
					// keeps its relative path under the extract folder after one separator is
					// replaced by another.
					if (entry.FileName.IndexOf(VG.W(85974)) < 0) {
						string dstFilePath = Path.GetFullPath((dstDir + VG.W(77379) + entry.FileName).Replace(VG.W(85983), VG.W(77379)));
						// An entry whose resolved path lands outside the extract folder is skipped
						// and not written.
						if (!IsInsideFolder(dstFilePath, dstDir + VG.W(77379))) {
							continue;
						}

						string dstFileDir = Path.GetDirectoryName(dstFilePath);
						if (!Directory.Exists(dstFileDir)) {
							Directory.CreateDirectory(dstFileDir);
						}

						FileStream destinationFileStream = File.Create(dstFilePath);
						// Copies in 2048-byte chunks until Read returns 0, which marks the end of
						// the current entry.
						int size = 2048;
						byte[] data = new byte[2048];
						while (true) {
							size = reader.Read(data, 0, data.Length);
							if (size <= 0) {
								break;
							}
							destinationFileStream.Write(data, 0, size);
						}
						destinationFileStream.Close();
					}
				}
			}
			reader.Close();
		}

		/// <summary>
		/// The trailing separator is appended so that a sibling folder sharing a name prefix does
		/// not pass: with base C:\t\12, the path C:\t\123\a is rejected. The comparison ignores
		/// case.
		/// </summary>
		private static bool IsInsideFolder(string fullPath, string folder) {
			string basePath = Path.GetFullPath(folder);
			if (!basePath.EndsWith(Path.DirectorySeparatorChar.ToString())) {
				basePath += Path.DirectorySeparatorChar;
			}
			return fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
		}

		/// <summary>
		/// Returns the smallest positive id that is not in reserved_ids and not used by any source,
		/// filter, parser or process. For example, with 1 reserved and a source holding 2, it
		/// returns 3.
		/// </summary>
		public static int GetNewId(List<int> reserved_ids = null) {
			int id = 0;

			bool isUnique;
			bool exitWhileLoop = false;

			do {
				id++;

				isUnique = true;

				if (reserved_ids != null) {
					if (reserved_ids.Exists(x => x == id)) {
						// The continue jumps to the loop condition. exitWhileLoop is still false
						// at that point, so the loop goes on to try the next id.
						continue;
					}
				}

				foreach (EmailSourceBase source in email_sources) {
					if (source.id == id) {
						isUnique = false;
						break;
					}

					foreach (EmailFilter filter in source.email_filters) {
						if (filter.id == id) {
							isUnique = false;
							break;
						}
					}
				}

				foreach (EmailSourceBase source in email_sources) {
					if (source.id == id) {
						isUnique = false;
						break;
					}
				}

				if (isUnique) {
					foreach (EmailParser.Logic.EmailParsers.EmailParser parser in email_parsers) {
						if (parser.id == id) {
							isUnique = false;
							break;
						}
					}

					if (isUnique) {
						foreach (AutomatedProcessBase process in automated_processes) {
							if (process.id == id) {
								isUnique = false;
								break;
							}
						}

						if (isUnique) {
							exitWhileLoop = true;
						}
					}
				}
			} while (!exitWhileLoop);

			return id;
		}

		/// <summary>
		/// Searches sources, then each source's filters, then parsers, then processes, and returns
		/// the first match. Callers check the runtime type of the result to find out which kind
		/// they got.
		/// </summary>
		public static object FindById(int id) {
			object found = null;

			found = email_sources.Find(source => source.id == id);
			if (found != null) {
				return found;
			}

			foreach (EmailSourceBase source in email_sources) {
				found = source.email_filters.Find(filter => filter.id == id);
				if (found != null) {
					return found;
				}
			}

			found = email_parsers.Find(parser => parser.id == id);
			if (found != null) {
				return found;
			}

			found = automated_processes.Find(process => process.id == id);
			if (found != null) {
				return found;
			}

			return null;
		}

		/// <summary>
		/// Builds one edge for each reference. An edge runs from the referenced id to the item that
		/// refers to it, and from_id keeps its sign, so negative ids mark error branches. Filter
		/// and parser edges are all FlujoNormal.
		/// </summary>
		public static List<Relation> GetRelations() {
			List<Relation> responseList = new List<Relation>();

			foreach (EmailSourceBase source in email_sources) {
				foreach (EmailFilter filter in source.email_filters) {
					foreach (int filterId in filter.ids_of_additional_filters) {
						responseList.Add(new Relation(filterId, filter.id, Relation.TipoRelacion.FlujoNormal));
					}
				}
			}

			foreach (EmailParser.Logic.EmailParsers.EmailParser parser in email_parsers) {
				if (parser.applied_to_emails_from_emailsource_or_filter_id != 0) {
					responseList.Add(new Relation(parser.applied_to_emails_from_emailsource_or_filter_id, parser.id, Relation.TipoRelacion.FlujoNormal));
				}
			}

			foreach (AutomatedProcessBase process in automated_processes) {
				if (process.apply_to_output_from_id != 0) {
					object output = FindById(Math.Abs(process.apply_to_output_from_id));
					if (output != null) {
						// Only an exact AutomatedProcessBifurcator input counts here. Its positive
						// branch becomes CondicionCorrecta and its negative branch becomes Error.
						if (output.GetType() == typeof(AutomatedProcessBifurcator)) {
							if (process.apply_to_output_from_id > 0) {
								responseList.Add(new Relation(process.apply_to_output_from_id, process.id, Relation.TipoRelacion.CondicionCorrecta));
								continue;
							}
							responseList.Add(new Relation(process.apply_to_output_from_id, process.id, Relation.TipoRelacion.Error));
							continue;
						}
					}

					// Any other input, including one that FindById no longer resolves, is classed
					// only by the sign of the reference.
					if (process.apply_to_output_from_id > 0) {
						responseList.Add(new Relation(process.apply_to_output_from_id, process.id, Relation.TipoRelacion.FlujoNormal));
					}
					else {
						responseList.Add(new Relation(process.apply_to_output_from_id, process.id, Relation.TipoRelacion.Error));
					}
				}
			}

			return responseList;
		}

		/// <summary>
		/// Both items must be in the list. IndexOf returns -1 for a missing item, and indexing with
		/// -1 throws.
		/// </summary>
		public static void SwapEmailSources(EmailSourceBase first, EmailSourceBase second) {
			int firstIndex = email_sources.IndexOf(first);
			int secondIndex = email_sources.IndexOf(second);

			email_sources[firstIndex] = second;
			email_sources[secondIndex] = first;
		}

		/// <summary>
		/// Swaps the two filters only when both belong to the same source's filter list. Otherwise
		/// nothing changes.
		/// </summary>
		public static void SwapEmailFilters(EmailFilter first, EmailFilter second) {
			int firstIndex = -1;
			int secondIndex = -1;
			EmailSourceBase owner = null;

			foreach (EmailSourceBase source in email_sources) {
				firstIndex = source.email_filters.IndexOf(first);
				secondIndex = source.email_filters.IndexOf(second);

				if (firstIndex != -1) {
					if (secondIndex != -1) {
						owner = source;
						break;
					}
				}
			}

			if (owner != null && firstIndex != -1 && secondIndex != -1) {
				owner.email_filters[firstIndex] = second;
				owner.email_filters[secondIndex] = first;
			}
		}

		public static void SwapEmailParsers(EmailParser.Logic.EmailParsers.EmailParser first, EmailParser.Logic.EmailParsers.EmailParser second) {
			int firstIndex = email_parsers.IndexOf(first);
			int secondIndex = email_parsers.IndexOf(second);

			email_parsers[firstIndex] = second;
			email_parsers[secondIndex] = first;
		}

		public static void SwapAutomatedProcesses(AutomatedProcessBase first, AutomatedProcessBase second) {
			int firstIndex = automated_processes.IndexOf(first);
			int secondIndex = automated_processes.IndexOf(second);

			automated_processes[firstIndex] = second;
			automated_processes[secondIndex] = first;
		}

		/// <summary>
		/// Clears references that no longer resolve to any item. Filter source references are
		/// checked as they stand, and parser and process references are checked by absolute value.
		/// </summary>
		public static void RemoveBrokenReferences() {
			foreach (EmailSourceBase source in email_sources) {
				foreach (EmailFilter filter in source.email_filters) {
					if (FindById(filter.filters_email_from_the_email_source_id) == null) {
						filter.filters_email_from_the_email_source_id = 0;
					}

					// The loop runs over a copy of the list so that entries can be removed from
					// the real list while it is being walked. Each copy entry that fails to
					// resolve removes one occurrence.
					foreach (int filterId in filter.ids_of_additional_filters.ToList()) {
						if (FindById(filterId) == null) {
							bool removed = filter.ids_of_additional_filters.Remove(filterId);
						}
					}
				}
			}

			foreach (EmailParser.Logic.EmailParsers.EmailParser parser in email_parsers) {
				if (FindById(Math.Abs(parser.applied_to_emails_from_emailsource_or_filter_id)) == null) {
					parser.applied_to_emails_from_emailsource_or_filter_id = 0;
				}
			}

			foreach (AutomatedProcessBase process in automated_processes) {
				if (FindById(Math.Abs(process.apply_to_output_from_id)) == null) {
					process.apply_to_output_from_id = 0;
				}
			}
		}

		public static bool CheckFilter(EmailFilter filter) {
			return false;
		}

		public static bool CheckAutomatedProcess(AutomatedProcessBase process) {
			return false;
		}

		/// <summary>
		/// Only classes whose direct base type is EmailSourceBase count as a source, so a deeper
		/// subclass would give null.
		/// </summary>
		public static EmailSourceBase GetSourceOfFilter(EmailFilter filter) {
			object source = FindById(Math.Abs(filter.filters_email_from_the_email_source_id));
			if (source != null && source.GetType().BaseType == typeof(EmailSourceBase)) {
				return source as EmailSourceBase;
			}

			return null;
		}

		public static object GetInputOfParser(EmailParser.Logic.EmailParsers.EmailParser parser) {
			// The absolute value is used, so a parser reading from an error branch still resolves
			// to that input.
			return FindById(Math.Abs(parser.applied_to_emails_from_emailsource_or_filter_id));
		}

		public static object GetInputOfAutomatedProcess(AutomatedProcessBase process) {
			// A process whose run condition is NotSet, or whose reference is 0 or does not
			// resolve, is treated as having no input.
			if (process.run_condition == AutomatedProcessBase.RunCondition.NotSet) {
				return null;
			}
			if (process.apply_to_output_from_id == 0) {
				return null;
			}
			if (FindById(Math.Abs(process.apply_to_output_from_id)) == null) {
				return null;
			}

			return FindById(Math.Abs(process.apply_to_output_from_id));
		}

		/// <summary>
		/// Finds the item a given item reads from. Sources have no input, filters read from their
		/// source, and parsers and processes read from their reference. Any other object gives
		/// null.
		/// </summary>
		public static object GetInput(object sourceFilterParserProcess) {
			if (sourceFilterParserProcess.GetType().BaseType == typeof(EmailSourceBase)) {
				return null;
			}
			if (sourceFilterParserProcess.GetType() == typeof(EmailFilter)) {
				return GetSourceOfFilter(sourceFilterParserProcess as EmailFilter);
			}
			if (sourceFilterParserProcess.GetType() == typeof(EmailParser.Logic.EmailParsers.EmailParser)) {
				return GetInputOfParser(sourceFilterParserProcess as EmailParser.Logic.EmailParsers.EmailParser);
			}
			if (sourceFilterParserProcess.GetType().BaseType == typeof(AutomatedProcessBase)) {
				return GetInputOfAutomatedProcess(sourceFilterParserProcess as AutomatedProcessBase);
			}

			return null;
		}

		/// <summary>
		/// Follows inputs upward until it reaches a source. It returns null as soon as any link in
		/// the chain is missing.
		/// </summary>
		public static object GetRootInput(object sourceFilterParserProcess) {
			object output = GetInput(sourceFilterParserProcess);
			if (output == null) {
				return null;
			}

			if (output.GetType().BaseType == typeof(EmailSourceBase)) {
				return output as EmailSourceBase;
			}

			return GetRootInput(output);
		}

		public static EmailSourceBase GetRootEmailSource(object obj) {
			object root_source = GetRootInput(obj);
			if (root_source == null || root_source.GetType().BaseType != typeof(EmailSourceBase)) {
				return null;
			}

			return root_source as EmailSourceBase;
		}

		/// <summary>
		/// Returns the outputs of the given item and everything upstream of it. It then adds the
		/// chains of processes that run before any email is processed, unless that process's id is
		/// already listed.
		/// </summary>
		public static List<StepOutput> GetAvailableOutputs(object includeObject) {
			List<StepOutput> outputs = GetOutputChain(includeObject, new List<object>());

			foreach (AutomatedProcessBase currentAutomatedProcess in automated_processes.Where(process => process.run_condition == AutomatedProcessBase.RunCondition.BeforeAnyEmailIsProcessed)) {
				if (!outputs.Exists(output => output.id == currentAutomatedProcess.id)) {
					outputs.AddRange(GetOutputChain(currentAutomatedProcess, new List<object>()));
				}
			}

			return outputs;
		}

		/// <summary>
		/// Adds one StepOutput for the item itself, then recurses into its input. A filter adds no
		/// output of its own, but the walk still passes through it to its source. The visited list
		/// stops the walk once the chain loops back on itself.
		/// </summary>
		public static List<StepOutput> GetOutputChain(object includeObject, List<object> visited) {
			List<StepOutput> outputs = new List<StepOutput>();

			if (includeObject == null) {
				return outputs;
			}

			if (includeObject.GetType().BaseType == typeof(EmailSourceBase)) {
				EmailSourceBase source = includeObject as EmailSourceBase;

				StepOutput sourceOutput = new StepOutput();
				sourceOutput.name = source.email_address;
				sourceOutput.field_names.AddRange(source.T());
				sourceOutput.id = source.id;

				outputs.Add(sourceOutput);
			}
			else if (includeObject.GetType() == typeof(EmailParser.Logic.EmailParsers.EmailParser)) {
				EmailParser.Logic.EmailParsers.EmailParser parser = includeObject as EmailParser.Logic.EmailParsers.EmailParser;

				StepOutput parserOutput = new StepOutput();
				parserOutput.name = parser.name;
				parserOutput.field_names.AddRange(parser.fields.Select(field => field.field_name));
				parserOutput.id = parser.id;

				outputs.Add(parserOutput);
			}
			else if (includeObject.GetType().BaseType == typeof(AutomatedProcessBase)) {
				AutomatedProcessBase process = includeObject as AutomatedProcessBase;

				StepOutput processOutput = new StepOutput();
				processOutput.name = process.name;
				processOutput.field_names.AddRange(process.W());
				processOutput.id = process.id;

				outputs.Add(processOutput);
			}

			if (includeObject != null) {
				if (!visited.Exists(o => o == includeObject)) {
					visited.Add(includeObject);

					object previous = GetInput(includeObject);

					outputs.AddRange(GetOutputChain(previous, visited));
				}
			}

			return outputs;
		}

		public static List<AutomatedProcessBase> GetFollowingProcesses(AutomatedProcessBase automatedProcess, bool onSuccess = true) {
			if (onSuccess) {
				// Success followers reference this process's id directly, and error followers
				// reference its negated id. For a process with id 5, these are references of 5 and
				// -5.
				return automated_processes.Where(process => process.apply_to_output_from_id == automatedProcess.id).ToList();
			}

			return automated_processes.Where(process => process.apply_to_output_from_id == -automatedProcess.id).ToList();
		}

		/// <summary>
		/// Requires exactly one match of the pattern, with two captured groups. Anything else
		/// counts as format 0. The groups combine as major × 10 + minor, so 3 and 5 give 35.
		/// </summary>
		private static int GetConfigFileFormat(string filepath) {
			string xml = File.ReadAllText(filepath);

			MatchCollection matches = new Regex(VG.W(85988), RegexOptions.IgnoreCase | RegexOptions.Multiline).Matches(xml);

			if (matches.Count != 1) {
				return 0;
			}

			if (matches[0].Groups.Count != 3) {
				return 0;
			}

			int major = int.Parse(matches[0].Groups[1].Value);
			int minor = int.Parse(matches[0].Groups[2].Value);

			return major * 10 + minor;
		}

		/// <summary>
		/// The replacements run in sequence, each on the result of the one before, so their order
		/// matters if one replacement's output contains a later pattern.
		/// </summary>
		private static string UpgradeConfigXml(string input) {
			return input
			.Replace(VG.W(86128), VG.W(86128))
			.Replace(VG.W(86169), VG.W(86194))
			.Replace(VG.W(86239), VG.W(86282))
			.Replace(VG.W(86345), VG.W(86378))
			.Replace(VG.W(86431), VG.W(86468))
			.Replace(VG.W(86525), VG.W(86562))
			.Replace(VG.W(86619), VG.W(86652))
			.Replace(VG.W(86705), VG.W(86728))
			.Replace(VG.W(86771), VG.W(86794))
			.Replace(VG.W(86837), VG.W(86860))
			.Replace(VG.W(86903), VG.W(86926))
			.Replace(VG.W(86969), VG.W(86990))
			.Replace(VG.W(87031), VG.W(87060))
			.Replace(VG.W(87105), VG.W(87154))
			.Replace(VG.W(87223), VG.W(87266))
			.Replace(VG.W(87329), VG.W(87354))
			.Replace(VG.W(87399), VG.W(87430))
			.Replace(VG.W(87481), VG.W(87500))
			.Replace(VG.W(87539), VG.W(87558))
			.Replace(VG.W(87601), VG.W(87622));
		}

		/// <summary>
		/// A directed edge used by GetRelations. from_id may be negative when the edge leaves an
		/// error branch.
		/// </summary>
		public class Relation {
			public int from_id;
			public int to_id;
			public TipoRelacion tipo;

			public Relation(int from_id, int to_id, TipoRelacion tipo = TipoRelacion.FlujoNormal) {
				this.from_id = from_id;
				this.to_id = to_id;
				this.tipo = tipo;
			}

			public enum TipoRelacion {
				FlujoNormal = 0,
				CondicionCorrecta = 1,
				Error = 2,
			}
		}

		public class StepOutput {
			public string name;
			public List<string> field_names;
			public int id;

			/// <summary>
			/// field_names is created here so that GetOutputChain can call AddRange on a new
			/// instance straight away.
			/// </summary>
			public StepOutput() {
				this.field_names = new List<string>();
			}
		}
	}
}
