using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace A
{
    /// <summary>
    /// Control for a source designated to import emails from file system folders
    /// </summary>
    public partial class EmailSourceFileSystemFolderControl : UserControl
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public EmailSourceFileSystemFolderControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Loads source into the form.
        /// </summary>
        /// <param name="dir"></param>
        public void load_source(EmailParser.Logic.EmailSources.EmailSourceFileSystemFolder dir)
        {
            // Only the address and folder path are copied into the controls; the folder box is
            // disabled in the designer, so a path can be changed only through the explore dialog.
            email_address_.Text = dir.email_address;
            folder_path_.Text = dir.folder_path;
        }

        /// <summary>
        /// Saves control content to a new source instance.
        /// </summary>
        /// <returns>The new source instance with loaded content</returns>
        public EmailParser.Logic.EmailSources.EmailSourceBase save_returning_new_source()
        {
            string email_address = email_address_.Text;
            string folder_path = folder_path_.Text;

            // A fresh source instance is built on each call, so edits in the panel never reach the
            // instance that load_source was given.
            return new EmailParser.Logic.EmailSources.EmailSourceFileSystemFolder() { email_address = email_address, folder_path = folder_path };
        }

        /// <summary>
        /// Obtains controls that contain invalid data 
        /// </summary>
        public List<Control> get_invalid_controls()
        {
            List<Control> list = new List<Control>();

            // Always empty: this panel marks no field as invalid, so an empty folder path or
            // address still gets saved.
            return list;
        }

        // The names the source editor (EmailSourceSettings) calls.
        public void C(EmailParser.Logic.EmailSources.EmailSourceFileSystemFolder dir) => load_source(dir);
        public EmailParser.Logic.EmailSources.EmailSourceBase M() => save_returning_new_source();
        public List<Control> R() => get_invalid_controls();
        public string[] Z() => get_connection_data();
        public void N(string[] x) => set_connection_data(x);

        /// <summary>
        /// Get connection data records.
        /// </summary>
        /// <returns>string[4]; the email address followed by three empty strings
        /// </returns>
        public string[] get_connection_data()
        {
            // Keeps the four-slot layout shared with the IMAP panel, so data copied between panel
            // types lines up slot by slot.
            string[] results = { email_address_.Text, "", "", "" };

            return results;
        }

        /// <summary>
        /// Copies connection data from another panel; arrays that are null or shorter than four are
        /// ignored, and an empty address leaves the current text as it is.
        /// </summary>
        public void set_connection_data(string[] x)
        {
            if (x == null || x.Length < 4)
            {
                return;
            }

            if (x[0].Length > 0)
            {
                email_address_.Text = x[0];
            }
        }

        /// <summary>
        /// Handles click event of the explore button - shows folder dialog
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ExploreButtonClicked(object sender, EventArgs e)
        {
            FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();

            if ((folderBrowserDialog.ShowDialog() == DialogResult.OK))
            {
                folder_path_.Text = folderBrowserDialog.SelectedPath;
                // Moves the caret to the end of the path so its last folder name shows when the
                // path is longer than the box.
                folder_path_.SelectionStart = folder_path_.Text.Length;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
            return;
        }
    }
}
