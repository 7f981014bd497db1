/*
 * Saves and restores the position and size of the application's forms in
 * Properties.Settings.Default, with one pair of settings per form type chosen by exact runtime
 * type. SaveWindowParameters stores Location and, outside the normal state, the RestoreBounds
 * size, then saves the settings. RestoreWindowParameters applies a stored value only when
 * isLocationSafe or isSizeSafe accepts it against the screen that holds the form. A separate pair
 * of methods keeps an EmailHistoryWindow as XML in a string setting.
 */
using System;
using System.Xml.Serialization;
using System.IO;
using EmailParser.Logic.EmailSources;
using System.Windows.Forms;
using System.Drawing;
using Ionic.Zip;
using System.IO.Pipes;

namespace EmailParser.UI
{
    public static class WindowHelper
    {
        // Short names the editors call (SY.W on load, SY.U and FormCleanup.Release on closing).
        public static void W(Object o) => RestoreWindowParameters(o);
        /// <summary>
        /// Release runs the same save as U.
        /// </summary>
        public static void U(Object o) => SaveWindowParameters(o);
        public static void Release(Object o) => SaveWindowParameters(o);

        public static void SaveWindowParameters(Object o)
        {
            // Branches compare the exact runtime type, so a subclass of any listed form matches
            // none of them and only the final Save runs.
            Type type = o.GetType();

            if (type == typeof(Main))
            {
                Main window = o as Main;
                // Location is stored as is in every window state; a minimized form on Windows
                // reports a large negative point such as (-32000, -32000), which isLocationSafe
                // rejects on the next restore.
                Properties.Settings.Default.MainWindowLocation = window.Location;

                // Saved in every window state, unlike the size, which depends on it.
                Properties.Settings.Default.MainWindowSplitterPosition = window.SplitterPosition;
                if (window.WindowState == FormWindowState.Normal)
                {
                    Properties.Settings.Default.MainWindowSize = window.Size;
                }
                else
                {
                    // RestoreBounds holds the normal-state size while maximized or minimized, so a
                    // maximized form reopens at its earlier normal size rather than at full screen
                    // size.
                    Properties.Settings.Default.MainWindowSize = window.RestoreBounds.Size;
                }
            }

            else if (type == typeof(EmailSourceIMAPSettings))
            {
                // Same pattern as Main, without the splitter.
                EmailSourceIMAPSettings window = o as EmailSourceIMAPSettings;
                Properties.Settings.Default.EmailSourceSettingsLocation = window.Location;

                if (window.WindowState == FormWindowState.Normal)
                {
                    Properties.Settings.Default.EmailSourceSettingsSize = window.Size;
                }
                else
                {
                    Properties.Settings.Default.EmailSourceSettingsSize = window.RestoreBounds.Size;
                }
            }

            else if (type == typeof(EmailFilterSettings))
            {
                EmailFilterSettings window = o as EmailFilterSettings;
                Properties.Settings.Default.EmailFilterSettingsLocation = window.Location;

                if (window.WindowState == FormWindowState.Normal)
                {
                    Properties.Settings.Default.EmailFilterSettingsSize = window.Size;
                }
                else
                {
                    Properties.Settings.Default.EmailFilterSettingsSize = window.RestoreBounds.Size;
                }
            }

            else if (type == typeof(EmailParserSettings))
            {
                EmailParserSettings window = o as EmailParserSettings;
                Properties.Settings.Default.EmailParserSettingsLocation = window.Location;

                if (window.WindowState == FormWindowState.Normal)
                {
                    Properties.Settings.Default.EmailParserSettingsSize = window.Size;
                }
                else
                {
                    Properties.Settings.Default.EmailParserSettingsSize = window.RestoreBounds.Size;
                }
            }

            else if (type == typeof(FieldSettings))
            {
                FieldSettings window = o as FieldSettings;
                Properties.Settings.Default.FieldSettingsLocation = window.Location;

                if (window.WindowState == FormWindowState.Normal)
                {
                    Properties.Settings.Default.FieldSettingsSize = window.Size;
                }
                else
                {
                    Properties.Settings.Default.FieldSettingsSize = window.RestoreBounds.Size;
                }
            }

            else if (type == typeof(AutomatedProcessSettings))
            {
                AutomatedProcessSettings window = o as AutomatedProcessSettings;
                Properties.Settings.Default.AutomatedProcessSettingsLocation = window.Location;

                if (window.WindowState == FormWindowState.Normal)
                {
                    Properties.Settings.Default.AutomatedProcessSettingsSize = window.Size;
                }
                else
                {
                    Properties.Settings.Default.AutomatedProcessSettingsSize = window.RestoreBounds.Size;
                }
            }

            else if (type == typeof(Test))
            {
                Test window = o as Test;
                // Test and History keep their location in settings named Position rather than
                // Location.
                Properties.Settings.Default.TestWindowPosition = window.Location;

                if (window.WindowState == FormWindowState.Normal)
                {
                    Properties.Settings.Default.TestWindowSize = window.Size;
                }
                else
                {
                    Properties.Settings.Default.TestWindowSize = window.RestoreBounds.Size;
                }
            }
            else if (type == typeof(History))
            {
                History window = o as History;
                Properties.Settings.Default.HistoryWindowPosition = window.Location;

                if (window.WindowState == FormWindowState.Normal)
                {
                    Properties.Settings.Default.HistoryWindowSize = window.Size;
                }
                else
                {
                    Properties.Settings.Default.HistoryWindowSize = window.RestoreBounds.Size;
                }
            }

            // Runs on every call, including calls whose type matched no branch.
            Properties.Settings.Default.Save();
        }

        public static void RestoreWindowParameters(Object o)
        {
            Type type = o.GetType();

            if (type == typeof(Main))
            {
                Main window = o as Main;
                // Each stored value is checked against the screen holding the form; a rejected
                // value leaves the form's current location or size in place.
                if (isLocationSafe(window, Properties.Settings.Default.MainWindowLocation))
                {
                    window.Location = Properties.Settings.Default.MainWindowLocation;
                }
                if (isSizeSafe(window, Properties.Settings.Default.MainWindowSize))
                {
                    window.Size = Properties.Settings.Default.MainWindowSize;
                }
                // -1 marks that no position is stored; any other value, 0 included, is applied as
                // is.
                if (Properties.Settings.Default.MainWindowSplitterPosition != -1)
                {
                    window.SplitterPosition = Properties.Settings.Default.MainWindowSplitterPosition;
                }
            }

            else if (type == typeof(EmailSourceIMAPSettings))
            {
                EmailSourceIMAPSettings window = o as EmailSourceIMAPSettings;
                if (isLocationSafe(window, Properties.Settings.Default.EmailSourceSettingsLocation))
                {
                    window.Location = Properties.Settings.Default.EmailSourceSettingsLocation;
                }
                if (isSizeSafe(window, Properties.Settings.Default.EmailSourceSettingsSize))
                {
                    window.Size = Properties.Settings.Default.EmailSourceSettingsSize;
                }
            }

            else if (type == typeof(EmailFilterSettings))
            {
                EmailFilterSettings window = o as EmailFilterSettings;
                if (isLocationSafe(window, Properties.Settings.Default.EmailFilterSettingsLocation))
                {
                    window.Location = Properties.Settings.Default.EmailFilterSettingsLocation;
                }
                if (isSizeSafe(window, Properties.Settings.Default.EmailFilterSettingsSize))
                {
                    window.Size = Properties.Settings.Default.EmailFilterSettingsSize;
                }
            }

            else if (type == typeof(EmailParserSettings))
            {
                EmailParserSettings window = o as EmailParserSettings;
                if (isLocationSafe(window, Properties.Settings.Default.EmailParserSettingsLocation))
                {
                    window.Location = Properties.Settings.Default.EmailParserSettingsLocation;
                }
                if (isSizeSafe(window, Properties.Settings.Default.EmailParserSettingsSize))
                {
                    window.Size = Properties.Settings.Default.EmailParserSettingsSize;
                }
            }

            else if (type == typeof(FieldSettings))
            {
                FieldSettings window = o as FieldSettings;
                if (isLocationSafe(window, Properties.Settings.Default.FieldSettingsLocation))
                {
                    window.Location = Properties.Settings.Default.FieldSettingsLocation;
                }
                if (isSizeSafe(window, Properties.Settings.Default.FieldSettingsSize))
                {
                    window.Size = Properties.Settings.Default.FieldSettingsSize;
                }
            }
            
            else if (type == typeof(AutomatedProcessSettings))
            {
                AutomatedProcessSettings window = o as AutomatedProcessSettings;
                if (isLocationSafe(window, Properties.Settings.Default.AutomatedProcessSettingsLocation))
                {
                    window.Location = Properties.Settings.Default.AutomatedProcessSettingsLocation;
                }
                if (isSizeSafe(window, Properties.Settings.Default.AutomatedProcessSettingsSize))
                {
                    window.Size = Properties.Settings.Default.AutomatedProcessSettingsSize;
                }
            }

            else if (type == typeof(Test))
            {
                Test window = o as Test;
                if (isLocationSafe(window, Properties.Settings.Default.TestWindowPosition))
                {
                    window.Location = Properties.Settings.Default.TestWindowPosition;
                }
                if (isSizeSafe(window, Properties.Settings.Default.TestWindowSize))
                {
                    window.Size = Properties.Settings.Default.TestWindowSize;
                }
            }

            else if (type == typeof(History))
            {
                History window = o as History;
                if (isLocationSafe(window, Properties.Settings.Default.HistoryWindowPosition))
                {
                    window.Location = Properties.Settings.Default.HistoryWindowPosition;
                }
                if (isSizeSafe(window, Properties.Settings.Default.HistoryWindowSize))
                {
                    window.Size = Properties.Settings.Default.HistoryWindowSize;
                }
            }
        }

        /// <summary>
        /// Screen.FromControl picks the screen holding the largest part of the form. The point is
        /// compared with that screen's width and height only, not with its origin: on a 1920x1080
        /// screen, (1900, 50) and (1920, 1080) pass, while (2000, 50) and (-5, 50) fail.
        /// </summary>
        private static bool isLocationSafe(Form window, Point pos)
        {
            var screen = Screen.FromControl(window);

            if (pos.X < 0 || pos.Y < 0)
            {
                return false;
            }
            if (pos.X > screen.Bounds.Width ||
                pos.Y > screen.Bounds.Height)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Both sides must be over 20 and no larger than the screen: on 1920x1080, 800x600 passes,
        /// while 20x600, 2000x600 and an empty 0x0 fail, which leaves the form's current size.
        /// </summary>
        private static bool isSizeSafe(Form window, Size s)
        {
            var screen = Screen.FromControl(window);

            if (s.Width <= 20 || s.Height <= 20)
            {
                return false;
            }
            if (s.Width > screen.Bounds.Width ||
                s.Height > screen.Bounds.Height)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Builds the EmailHistoryWindow from the XML kept in the EmailHistoryWindowParameters
        /// setting. Any failure, such as a missing or malformed stored string, is caught and yields
        /// a new default EmailHistoryWindow, so callers get no exception from here.
        /// </summary>
        public static EmailHistoryWindow LoadEmailHistoryWindowSettings()
        {
            try
            {
                var serializer = new XmlSerializer(typeof(EmailHistoryWindow));
                // StringReader throws on a null setting, and the catch below turns that into a
                // default window as well.
                using (var stringReader = new System.IO.StringReader(Properties.Settings.Default.EmailHistoryWindowParameters))
                {
                    return serializer.Deserialize(stringReader) as EmailHistoryWindow;
                }

            }
            catch
            {
                EmailHistoryWindow window = new EmailHistoryWindow();
                return window;
            }
        }

        /// <summary>
        /// Writes the window's XML into its setting and saves the settings at once, apart from
        /// SaveWindowParameters. Errors in serializing or saving are discarded.
        /// </summary>
        public static void SaveEmailHistoryWindowSettings(EmailHistoryWindow window)
        {
            try
            {
                var serializer = new XmlSerializer(typeof(EmailHistoryWindow));
                // The StringWriter collects the whole document in memory, so the setting is
                // replaced only after serializing succeeds and otherwise keeps its previous XML.
                var stringWriter = new System.IO.StringWriter();
                serializer.Serialize(stringWriter, window);
                Properties.Settings.Default.EmailHistoryWindowParameters = stringWriter.ToString();
                Properties.Settings.Default.Save();
            }
            catch
            {
            }
        }

    }
}
