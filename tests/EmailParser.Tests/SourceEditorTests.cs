using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using A;
using EmailParser.Logic.EmailSources;
using MailKit.Net.Imap;
using MailKit.Security;
using MimeKit;
using Xunit;

namespace EmailParser.Tests
{
    // The source editor (EmailSourceSettings) with its panels, the folder pickers, the filter editor
    // (EmailFilterSettings) and the TestWindow, driven through their own handlers on forms created under Xvfb. IMAP runs against
    // the Dovecot that .ci/run starts on 127.0.0.1 (port 10143, any user, password "eptest").
    [Collection("VS")]
    public class SourceEditorTests : IDisposable
    {
        readonly string dir = Path.Combine(Path.GetTempPath(), "ed" + Guid.NewGuid().ToString("N"));

        public SourceEditorTests()
        {
            Directory.CreateDirectory(dir);
            OpenedForms.TakeWorkerCompletions();
            VS.email_sources.Clear();
            Logger.LogWriter = null;
            Logger.MessageCallback = null;
        }

        public void Dispose()
        {
            OpenedForms.DisposeAll();
            VS.email_sources.Clear();
            Directory.Delete(dir, true);
        }

        static T F<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(o);
        }

        // Brings the button's tab to the front first, as the user does (a hidden button takes no
        // click).
        static void Click(object form, string name)
        {
            Button button = F<Button>(form, name);
            for (Control c = button; c.Parent != null; c = c.Parent)
                if (c is TabPage) ((TabControl)c.Parent).SelectedTab = (TabPage)c;
            button.PerformClick();
        }

        static void Pump(Func<bool> done)
        {
            DateTime end = DateTime.Now.AddSeconds(30);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            Assert.True(done());
        }

        static EmailSourceSettings NewSource(string type)
        {
            EmailSourceSettings editor = new EmailSourceSettings(new EmailSourceEmpty { id = 1 });
            editor.Show();
            F<ComboBox>(editor, "sourceTypeComboBox").Text = type;
            return editor;
        }

        static void FillImap(EmailSourceSettings editor, string user)
        {
            EmailSourceImapControl panel = F<EmailSourceImapControl>(editor, "imapSettings");
            F<TextBox>(panel, "email_address_").Text = user + "@example.com";
            F<TextBox>(panel, "server_address_").Text = "127.0.0.1";
            F<TextBox>(panel, "user_name_").Text = user;
            F<TextBox>(panel, "password_").Text = "eptest";
            F<CheckBox>(panel, "use_default_server_port_").Checked = false;
            F<NumericUpDown>(panel, "server_port_").Value = 10143;
        }

        static string MailboxWithFolder(string folder)
        {
            string user = "ed" + Guid.NewGuid().ToString("N");
            using (ImapClient client = new ImapClient())
            {
                client.Connect("127.0.0.1", 10143, SecureSocketOptions.None);
                client.Authenticate(user, "eptest");
                client.GetFolder(client.PersonalNamespaces[0]).Create(folder, true);
                client.Disconnect(true);
            }
            return user;
        }

        static string RunTest(TestWindow test)
        {
            test.Show();
            Pump(() => F<Button>(test, "closeButton").Enabled);
            string log = F<TextBox>(test, "logTextBox").Text;
            test.Close();
            return log;
        }

        [Fact]
        public void ImapSourceIsAddedWithTheFolderChosenInTheExplorer()
        {
            string user = MailboxWithFolder("Invoices");
            EmailSourceSettings editor = NewSource("IMAP");
            FillImap(editor, user);
            OpenedForms.OnDialog<EmailParser.UI.ImapFolderExplorer>(explorer => F<TreeView>(explorer, "tvMailboxStructure").Visible, explorer =>
            {
                TreeView folders = F<TreeView>(explorer, "tvMailboxStructure");
                folders.SelectedNode = folders.Nodes.Cast<TreeNode>().Single(n => n.Text == "Invoices");
                Click(explorer, "btOk");
            });
            Click(F<EmailSourceImapControl>(editor, "imapSettings"), "get_folder_button_");
            Click(editor, "okButton");

            Assert.Equal(DialogResult.OK, editor.DialogResult);
            EmailSourceIMAP source = Assert.IsType<EmailSourceIMAP>(editor.Y);
            Assert.Equal(new object[] { 1, "127.0.0.1", 10143, user, "eptest", "Invoices", false },
                new object[] { source.id, source.server_address, source.server_port, source.user_name, source.password, source.inbox_imap_folder, source.use_default_imap_folder });

            Assert.Contains("Test successful.", RunTest(new TestWindow(source)));
            source.password = "wrong";
            Assert.Contains("Test failed: ", RunTest(new TestWindow(source)));
        }

        [Fact]
        public void EachPanelRefusesItsEmptyRequiredFields()
        {
            EmailSourceSettings imap = NewSource("IMAP");
            Click(imap, "okButton");
            Assert.NotEqual(DialogResult.OK, imap.DialogResult);
            Assert.Null(imap.Y);

            EmailSourceSettings outlook = NewSource("Outlook Folder");
            Click(outlook, "okButton");
            Assert.Null(outlook.Y);

            // The POP3 panel checks the address against a hidden pattern (VG.W(25368),
            // PopEmailSourceControl.cs IsValidEmail): only an address holding its placeholder passes.
            EmailSourceSettings pop = NewSource("POP3");
            PopEmailSourceControl panel = F<PopEmailSourceControl>(pop, "popSettings");
            F<TextBox>(panel, "serverAddressTextBox").Text = "127.0.0.1";
            F<TextBox>(panel, "userNameTextBox").Text = "me";
            F<TextBox>(panel, "emailAddressTextBox").Text = "me@example.com";
            Click(pop, "okButton");
            Assert.Null(pop.Y);
            F<TextBox>(panel, "emailAddressTextBox").Text = "s25368@example.com";
            Click(pop, "okButton");
            Assert.Equal("127.0.0.1", Assert.IsType<EmailSourcePOP>(pop.Y).server_address);
        }

        [Fact]
        public void FolderAndOutlookSourcesAreAddedAndEdited()
        {
            EmailSourceSettings folder = NewSource("File System Folder");
            F<TextBox>(F<EmailSourceFileSystemFolderControl>(folder, "folderSettings"), "folder_path_").Text = dir;
            Click(folder, "okButton");
            Assert.Equal(dir, Assert.IsType<EmailSourceFileSystemFolder>(folder.Y).folder_path);

            // The Outlook stand-in reads a folder tree of .eml files as the .pst file.
            Directory.CreateDirectory(Path.Combine(dir, "Inbox"));
            File.WriteAllText(Path.Combine(dir, "Inbox", "1.eml"), "Subject: x\r\n\r\nx\r\n");
            EmailSourceSettings outlook = NewSource("Outlook Folder");
            EmailSourceOutlookControl panel = F<EmailSourceOutlookControl>(outlook, "outlookSettings");
            F<TextBox>(panel, "pstFileTextBox").Text = dir;
            OpenedForms.OnDialog<NY>(picker => F<TreeView>(picker, "treeView1").Visible, picker => Click(picker, "btnOK"));
            F<Button>(panel, "outlookFolderButton").PerformClick();
            Click(outlook, "okButton");
            EmailSourceOutlookFolder source = Assert.IsType<EmailSourceOutlookFolder>(outlook.Y);
            Assert.Equal("Inbox", source.outlook_folder);

            // Editing loads the source into its panel and gives back a new one with the same id.
            source.id = 7;
            EmailSourceSettings edit = new EmailSourceSettings(source);
            edit.Show();
            F<NumericUpDown>(edit, "emailsToProcessUpDown").Value = 9;
            Click(edit, "okButton");
            Assert.Equal(new object[] { 7, dir, "Inbox", 9 },
                new object[] { edit.Y.id, ((EmailSourceOutlookFolder)edit.Y).PST_file_path, ((EmailSourceOutlookFolder)edit.Y).outlook_folder, edit.Y.process_up_to_n_emails_each_time });
        }

        // The main window's left panel adds, edits and deletes sources with the source editor and saves
        // the configuration where the window keeps it, which the next run loads (VS.L).
        [Fact]
        public void LeftPanelAddsEditsAndDeletesSourcesAndTheNextRunLoadsThem()
        {
            string config = Path.Combine(dir, "config");
            VS.SaveConfig(config);
            VS.L(config, true, null);
            EvneFen.NW_OutsideTray panel = OpenedForms.ShowLeftPanel();
            ListBox list = F<ListBox>(panel, "m_sources");
            ToolStripItemCollection menu = F<ContextMenuStrip>(panel, "m_sources_menu").Items;
            Func<List<string>> nextRun = () => { VS.L(config, true, null); return VS.U.Select(s => s.email_address).ToList(); };

            foreach (string address in new[] { "first", "second" })
            {
                OpenedForms.OnDialog<EmailSourceSettings>(r => true, r =>
                {
                    F<ComboBox>(r, "sourceTypeComboBox").Text = "File System Folder";
                    F<TextBox>(F<EmailSourceFileSystemFolderControl>(r, "folderSettings"), "email_address_").Text = address;
                    Click(r, "okButton");
                });
                menu[0].PerformClick();
            }
            Assert.Equal(new[] { "first", "second" }, list.Items.Cast<string>());
            Assert.Equal(new[] { "first", "second" }, nextRun());

            list.SelectedIndex = 0;
            OpenedForms.OnDialog<EmailSourceSettings>(r => true, r =>
            {
                F<TextBox>(F<EmailSourceFileSystemFolderControl>(r, "folderSettings"), "email_address_").Text = "edited";
                Click(r, "okButton");
            });
            menu[1].PerformClick();
            list.SelectedIndex = 1;
            menu[2].PerformClick();
            Assert.Equal(new[] { "edited" }, list.Items.Cast<string>());
            Assert.Equal(new[] { "edited" }, nextRun());
            panel.FindForm().Close();
        }

        // The source's filters, added, edited and deleted through the source editor's filter buttons and
        // the filter editor.
        [Fact]
        public void FiltersAreAddedEditedAndDeletedAndTheNextRunLoadsThem()
        {
            EmailSourceFileSystemFolder source = new EmailSourceFileSystemFolder { id = 1, folder_path = dir };
            VS.email_sources.Add(source);
            EmailSourceSettings editor = new EmailSourceSettings(source);
            editor.Show();
            DataGridView grid = F<DataGridView>(editor, "filtersGrid");
            foreach (string name in new[] { "", "invoices", "other" })
            {
                OpenedForms.OnDialog<EmailFilterSettings>(q => true, q =>
                {
                    F<TextBox>(q, "textBoxName").Text = name;
                    F<CheckBox>(q, "checkBoxSubject").Checked = true;
                    F<TextBox>(q, "textBoxSubject").Text = "Invoice";
                    Click(q, "buttonSave");
                    // An empty name is refused: the editor stays open.
                    if (q.Visible) Click(q, "buttonCancel");
                });
                Click(editor, "createFilterButton");
            }
            Assert.Equal(new[] { "invoices", "other" }, source.email_filters.Select(f => f.name));
            Assert.Equal(2, grid.Rows.Count);

            grid.Rows[0].Selected = true;
            OpenedForms.OnDialog<EmailFilterSettings>(q => true, q =>
            {
                F<CheckBox>(q, "checkBoxAdditionalFilters").Checked = true;
                F<CheckedListBox>(q, "checkedListBoxAdditionalFilters").SetItemChecked(0, true);
                F<SubFilterSetEditorUC>(q, "additionalFiltersCondition").Y = EmailFilter.AdditionalFilterCondition.Must_pass_all_of_the_following_filters;
                Click(q, "buttonSave");
            });
            Click(editor, "editFilterButton");
            grid.Rows[1].Selected = true;
            Click(editor, "deleteFilterButton");
            Click(editor, "okButton");

            VS.email_sources[0] = editor.Y;
            VS.SaveConfig(Path.Combine(dir, "config"));
            VS.L(Path.Combine(dir, "config"), true, null);
            EmailFilter loaded = Assert.Single(VS.U[0].email_filters);
            Assert.Equal(new object[] { "invoices", "Invoice", true, true, EmailFilter.AdditionalFilterCondition.Must_pass_all_of_the_following_filters },
                new object[] { loaded.name, loaded.subject, loaded.apply_subject, loaded.apply_additional_filters, loaded.additional_filters_condition });
            Assert.Empty(loaded.ids_of_additional_filters); // the deleted filter's id is dropped (VS.FW)
        }

        // EmailFilterSettings's Test runs the filter, after those it refers to, on the test e-mail it is given.
        [Fact]
        public void FilterTestRunsContainsDatesScriptAndAdditionalFiltersOnTheTestEmail()
        {
            EmailFilter other = new EmailFilter { id = 2, name = "other", filters_email_from_the_email_source_id = 1, from = "nobody", apply_from = true };
            EmailSourceEmpty source = new EmailSourceEmpty { id = 1 };
            source.email_filters.Add(other);
            VS.email_sources.Add(source);
            EmailFilterSettings editor = new EmailFilterSettings(new EmailFilter { id = 3, name = "f", filters_email_from_the_email_source_id = 1 }, source);
            editor.Show();
            S mail = F<S>(editor, "testAccountControl");
            mail.CW = "Shop <shop@example.com>";
            mail.ZW = "Invoice 4711";
            F<CheckBox>(editor, "checkBoxFrom").Checked = true;
            F<TextBox>(editor, "textBoxFrom").Text = "SHOP@";
            F<CheckBox>(editor, "checkBoxReceivedAfter").Checked = true;
            F<DateTimePicker>(editor, "dateTimePickerReceivedAfter").Value = DateTime.Now.AddDays(-1);
            string passed = "The e-mail passed the filter.";
            Func<string> test = () =>
            {
                string log = null;
                OpenedForms.OnDialog<TestWindow>(k => F<Button>(k, "closeButton").Enabled, k => { log = F<TextBox>(k, "logTextBox").Text; k.Close(); });
                Click(editor, "buttonTest");
                return log;
            };
            Assert.Contains(passed, test());
            F<DateTimePicker>(editor, "dateTimePickerReceivedAfter").Value = DateTime.Now.AddDays(1);
            Assert.DoesNotContain(passed, test());
            F<CheckBox>(editor, "checkBoxReceivedAfter").Checked = false;

            // The script is written in the script editor (here its sample, which passes all). The
            // filter stops before running it: the text/plain view it adds first is named by a
            // hidden string (EmailFilter.cs:413, EmbeddedStrings text_plain), no media type, so the
            // e-mail is blocked.
            F<CheckBox>(editor, "checkBoxScriptFilter").Checked = true;
            OpenedForms.OnDialog<UIForms.FormScriptMaker>(a => true, a => Click(a, "buttonOk"));
            Click(editor, "buttonEditScript");
            Assert.Contains("ScriptBasedEmailFilter", F<Label>(editor, "labelScriptFilter").Text);
            string script = test();
            Assert.Contains("The specified media type is invalid.", script);
            Assert.DoesNotContain(passed, script);
            F<CheckBox>(editor, "checkBoxScriptFilter").Checked = false;

            // "other" blocks this e-mail: "pass any" fails, "blocked by any" passes.
            F<CheckBox>(editor, "checkBoxAdditionalFilters").Checked = true;
            F<CheckedListBox>(editor, "checkedListBoxAdditionalFilters").SetItemChecked(0, true);
            F<SubFilterSetEditorUC>(editor, "additionalFiltersCondition").Y = EmailFilter.AdditionalFilterCondition.Must_pass_any_of_the_following_filters;
            Assert.DoesNotContain(passed, test());
            F<SubFilterSetEditorUC>(editor, "additionalFiltersCondition").Y = EmailFilter.AdditionalFilterCondition.Must_be_blocked_by_any_of_the_following_filters;
            Assert.Contains(passed, test());
            // The test e-mail is kept in the settings for the next test.
            Assert.Contains("Invoice 4711", global::EmailParser.Properties.Settings.Default.TestingEmail);
        }
    }
}
