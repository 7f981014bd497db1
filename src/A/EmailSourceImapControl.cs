/*
 * Edits the settings of an IMAP email source. load_source copies an EmailSourceIMAP's fields into
 * the boxes, and save_returning_new_source builds a fresh instance from them, so the form keeps no
 * reference to the object it was loaded from. get_connection_data and set_connection_data exchange
 * the first four text fields as a string array, and get_invalid_controls lists the fields that
 * fail their checks. The check-box handlers keep the port and folder boxes consistent with the
 * "use default" options. The folder button passes a snapshot of the current settings to an EY
 * dialog and reads the chosen folder back from it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace A
{
    public partial class EmailSourceImapControl : UserControl
    {
        public EmailSourceImapControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Loads IMAP settings into the form.
        /// </summary>
        /// <param name="g"></param>
        public void load_source(EmailParser.Logic.EmailSources.EmailSourceIMAP g)
        {
            email_address_.Text = g.email_address;
            server_address_.Text = g.server_address;
            user_name_.Text = g.user_name;
            password_.Text = g.password;
            // server_port_ accepts 1 to 65535, so a stored port outside that range makes this
            // assignment throw.
            server_port_.Value = g.server_port;
            imap_folder_name_.Text = g.inbox_imap_folder;
            // Order matters here. Setting Checked fires the CheckedChanged handlers only when the
            // value actually changes. Checking the default port, or changing TLS while it is
            // checked, replaces the port loaded above with 993 or 143. Checking the default folder
            // resets the folder text to "INBOX".
            use_default_server_port_.Checked = g.use_default_port;
            secure_connection_.Checked = g.secure_connection;
            use_default_imap_folder_.Checked = g.use_default_imap_folder;
        }

        /// <summary>
        /// Saves control content to a new source instance.
        /// </summary>
        /// <returns>The new source instance with loaded content</returns>
        public EmailParser.Logic.EmailSources.EmailSourceBase save_returning_new_source()
        {
            EmailParser.Logic.EmailSources.EmailSourceIMAP g = new EmailParser.Logic.EmailSources.EmailSourceIMAP();

            g.email_address = email_address_.Text;
            g.server_address = server_address_.Text;
            g.user_name = user_name_.Text;
            g.password = password_.Text;
            // The box's range of 1 to 65535 makes the cast from decimal to int lossless.
            g.server_port = (int)server_port_.Value;
            g.inbox_imap_folder = imap_folder_name_.Text;
            g.use_default_port = use_default_server_port_.Checked;
            g.secure_connection = secure_connection_.Checked;
            g.use_default_imap_folder = use_default_imap_folder_.Checked;

            return g;
        }

        /// <summary>
        /// Cloning/Filling controls
        /// </summary>
        /// <returns></returns>
        public string[] get_connection_data()
        {
            // The order is fixed: email, server, user name, password. set_connection_data reads
            // the entries back by these indexes.
            string[] results = { email_address_.Text,
                                 server_address_.Text,
                                 user_name_.Text,
                                 password_.Text };
            return results;
        }

        public void set_connection_data(string[] x)
        {
            // Arrays shorter than four entries are ignored entirely. An empty entry leaves its
            // field unchanged. For example, the file-system control's array, which is its address
            // followed by three empty strings, updates only the email address here.
            if (x == null || x.Length < 4)
            {
                return;
            }

            if (x[0].Length > 0)
            {
                email_address_.Text = x[0];
            }
            if (x[1].Length > 0)
            {
                server_address_.Text = x[1];
            }
            if (x[2].Length > 0)
            {
                user_name_.Text = x[2];
            }
            if (x[3].Length > 0)
            {
                password_.Text = x[3];
            }
        }

        /// <summary>
        /// Runs after the email box loses focus and passes validation. Fields are filled only when
        /// they are empty, so values the user typed are never overwritten.
        /// </summary>
        private void email_address_Validated(object sender, EventArgs e)
        {
            if (user_name_.Text.Length == 0)
            {
                user_name_.Text = email_address_.Text;
            }

            if (email_address_.Text.Contains("@gmail."))
            {
                if (server_address_.Text.Length == 0)
                {
                    server_address_.Text = "imap.gmail.com";
                    // Checking TLS fires secure_connection_CheckedChanged, which moves the port to
                    // 993 when the default port is in use.
                    secure_connection_.Checked = true;
                }
            }
        }

        /// <summary>
        /// Obtains controls that contain invalid data 
        /// </summary>
        public List<Control> get_invalid_controls()
        {
            // Returns an empty list when every check passes. The password and folder are not
            // checked.
            List<Control> list = new List<Control>();

            if (!is_email_address_ok(email_address_.Text))
            {
                list.Add(email_address_);
            }
            if (server_address_.Text.Length == 0)
            {
                list.Add(server_address_);
            }
            if (user_name_.Text.Length == 0)
            {
                list.Add(user_name_);
            }

            return list;
        }

        // The names the source editor (EmailSourceSettings) calls.
        public void KW(EmailParser.Logic.EmailSources.EmailSourceIMAP g) => load_source(g);
        public EmailParser.Logic.EmailSources.EmailSourceBase BW() => save_returning_new_source();
        public List<Control> PW() => get_invalid_controls();
        public string[] SW() => get_connection_data();
        public void DW(string[] x) => set_connection_data(x);

        bool is_email_address_ok(string s)
        {
            // Only looks for an '@' anywhere in the text, so any string containing one counts as
            // valid.
            return s.Contains(@"@");
        }

        /// <summary>
        /// Enable 'imap_folder_name_' for writing according to 'use_default_imap_folder_'
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void use_inbox_imap_folder_CheckedChanged(object sender, EventArgs e)
        {
            if (use_default_imap_folder_.Checked)
            {
                // The text is reset before the box is disabled. Unchecking leaves the last text in
                // place and only makes it editable.
                imap_folder_name_.Text = "INBOX";
                imap_folder_name_.Enabled = false;
            }
            else
            {
                imap_folder_name_.Enabled = true;
            }
        }

        /// <summary>
        /// Enable 'server_port_' for writing according to 'use_default_server_port_'
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void use_standard_port_CheckedChanged(object sender, EventArgs e)
        {
            // Example: with the default port and TLS both checked, the port becomes 993, the
            // standard IMAPS port; with TLS unchecked it becomes 143, the plain IMAP port. In both
            // cases the box is locked.
            if (use_default_server_port_.Checked)
            {
                if (secure_connection_.Checked)
                {
                    server_port_.Value = 993;
                }
                else
                {
                    server_port_.Value = 143;
                }
                server_port_.Enabled = false;
                return;
            }
            server_port_.Enabled = true;
        }

        /// <summary>
        /// Change 'server_port_' value according to 'secure_connection_'  and according to 'use_default_server_port_'
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void secure_connection_CheckedChanged(object sender, EventArgs e)
        {
            // With a manual port, toggling TLS leaves the user's number unchanged.
            if (!use_default_server_port_.Checked)
            {
                server_port_.Enabled = true;
                return;
            }

            if (secure_connection_.Checked)
            {
                server_port_.Value = 993;
                server_port_.Enabled = false;
            }
            else
            {
                server_port_.Value = 143;
                server_port_.Enabled = false;
            }

        }

        /// <summary>
        /// Handles click event of get_folder_button_
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void get_folder_button_Click(object sender, EventArgs e)
        {
            // The snapshot carries every current field into the dialog. The chosen folder is read
            // back from g afterwards, so the dialog's choice reaches the form only through this
            // object.
            EmailParser.Logic.EmailSources.EmailSourceIMAP g = save_returning_new_source() as EmailParser.Logic.EmailSources.EmailSourceIMAP;

            using (EY add_form = new EY(g, imap_folder_name_.Text))
            {
                add_form.StartPosition = FormStartPosition.CenterParent;
                // The dialog's result is not inspected; whatever g holds after it closes is
                // applied.
                add_form.ShowDialog(this);

                // A null folder leaves the form unchanged. The comparison with "INBOX" is
                // case-sensitive.
                if (g.inbox_imap_folder != null)
                {
                    if (g.inbox_imap_folder == "INBOX")
                    {
                        imap_folder_name_.Text = g.inbox_imap_folder;
                        use_default_imap_folder_.Checked = true;
                        return;
                    }

                    imap_folder_name_.Text = g.inbox_imap_folder;
                    // If this turns the box from unchecked to checked, the CheckedChanged handler
                    // replaces the copied name with "INBOX".
                    use_default_imap_folder_.Checked = g.use_default_imap_folder;
                }
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the container's components are released here. The controls are disposed by
            // base.Dispose as children of this control.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
            return;
        }

    }
}
