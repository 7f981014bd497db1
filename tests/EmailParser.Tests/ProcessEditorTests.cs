using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using A;
using EmailParser.Logic;
using EmailParser.Logic.AutomatedProcesses;
using EmailParser.Logic.EmailParsers;
using EmailParser.Logic.EmailSources;
using Xunit;
using Parser = EmailParser.Logic.EmailParsers.EmailParser;

namespace EmailParser.Tests
{
    /// <summary>
    /// The process editor (AutomatedProcessSettings) driven through its own controls and handlers on
    /// created forms (under Xvfb); the configuration store is static, so these share the VS collection.
    /// </summary>
    [Collection("VS")]
    public class ProcessEditorTests : IDisposable
    {
        const string Eml = "From: alice@example.com\r\nTo: bob@example.com\r\nSubject: order\r\nDate: Mon, 1 Jan 2024 10:00:00 +0000\r\nMessage-ID: <1@example.com>\r\n\r\nOrder: 4711\r\n";

        readonly string dir = Path.Combine(Path.GetTempPath(), "ped" + Guid.NewGuid().ToString("N"));

        public ProcessEditorTests()
        {
            Directory.CreateDirectory(dir);
            Clear();
            // Source 1, parser 2 on it with the field "order".
            VS.email_sources.Add(new EmailSourceFileSystemFolder { id = 1, email_address = "box", folder_path = Path.Combine(dir, "in") });
            Parser parser = new Parser { id = 2, name = "p", applied_to_emails_from_emailsource_or_filter_id = 1 };
            parser.fields.Add(new FieldRegExp { field_name = "order", get_field_from = StandardFieldKeys.Cleaned_Body, expression = @"Order: (?<order>\d+)" });
            VS.email_parsers.Add(parser);
        }

        static void Clear()
        {
            VS.email_sources.Clear();
            VS.email_parsers.Clear();
            VS.automated_processes.Clear();
        }

        public void Dispose()
        {
            OpenedForms.DisposeAll();
            Clear();
            Directory.Delete(dir, true);
        }

        static T Get<T>(object form, string field) => (T)form.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

        static IEnumerable<T> All<T>(Control control) where T : Control =>
            control.Controls.Cast<Control>().SelectMany(c => (c is T ? new[] { (T)c } : new T[0]).Concat(All<T>(c)));

        static Control Page(AutomatedProcessSettings editor) => Get<Panel>(editor, "pagePanel").Controls.Cast<Control>().SingleOrDefault();

        // A button clicks only on a shown form.
        static void Save(AutomatedProcessSettings editor)
        {
            editor.Show();
            Get<Button>(editor, "saveButton").PerformClick();
        }

        [Fact]
        public void EachTypeWithAPageIsAddedWithItsSettingsRunConditionAndInput()
        {
            Dictionary<Type, Func<AutomatedProcessBase, string>> setting = new Dictionary<Type, Func<AutomatedProcessBase, string>>
            {
                { typeof(AutomatedProcessExcel), p => ((AutomatedProcessExcel)p).excel_file_path + string.Join(",", ((AutomatedProcessExcel)p).columns) },
                { typeof(AutomatedProcessExcelFind), p => ((AutomatedProcessExcelFind)p).excel_file_path },
                { typeof(AutomatedProcessExcelRead), p => ((AutomatedProcessExcelRead)p).excel_file_path },
                { typeof(AutomatedProcessExcelUpdate), p => ((AutomatedProcessExcelUpdate)p).excel_file_path },
                { typeof(AutomatedProcessExcelDelete), p => ((AutomatedProcessExcelDelete)p).excel_file_path },
                { typeof(AutomatedProcessMsSQL), p => ((AutomatedProcessMsSQL)p).connection_string },
                { typeof(AutomatedProcessMySQL), p => ((AutomatedProcessMySQL)p).server_address },
                { typeof(AutomatedProcessODBC), p => ((AutomatedProcessODBC)p).sql_statement + ((AutomatedProcessODBC)p).odbc_dsn },
                { typeof(AutomatedProcessEmailForward), p => ((AutomatedProcessEmailForward)p).SMTP_server },
                { typeof(AutomatedProcessEmailSaver), p => ((AutomatedProcessEmailSaver)p).save_emails_to },
                { typeof(AutomatedProcessRepeat), p => "x" + string.Join(",", ((AutomatedProcessRepeat)p).iterate_on_these_fields) },
                { typeof(AutomatedProcessRunExternalProgram), p => ((AutomatedProcessRunExternalProgram)p).program_path },
            };
            foreach (Type type in setting.Keys)
            {
                using (AutomatedProcessSettings editor = new AutomatedProcessSettings(null))
                {
                    Get<TextBox>(editor, "nameTextBox").Text = "n";
                    Get<HB>(editor, "runConditionPicker").S = AutomatedProcessBase.RunCondition.WhenFieldsAndEmailsAreAvailableFromEmailParser;
                    Get<XB>(editor, "inputPicker").J = 2;
                    Get<ConfigurationFile>(editor, "typeChooser").SelectedObjectType = type;
                    foreach (TextBox box in All<TextBox>(Page(editor)))
                        box.Text = "x";
                    // The ODBC page lists this machine's data sources (.ci/run defines this one).
                    foreach (ComboBox dsn in All<ComboBox>(Page(editor)).Where(c => c.Items.Contains("EmailParserTest")))
                        dsn.SelectedItem = "EmailParserTest";
                    Save(editor);

                    Assert.Equal(DialogResult.OK, editor.DialogResult);
                    Assert.IsType(type, editor.U);
                    Assert.Equal("n", editor.U.name);
                    Assert.Equal(AutomatedProcessBase.RunCondition.WhenFieldsAndEmailsAreAvailableFromEmailParser, editor.U.run_condition);
                    Assert.Equal(2, editor.U.apply_to_output_from_id);
                    // The Excel columns and the Repeat fields start as the input's fields.
                    Assert.StartsWith("x", setting[type](editor.U));
                    if (type == typeof(AutomatedProcessExcel) || type == typeof(AutomatedProcessRepeat))
                        Assert.Contains("order", setting[type](editor.U));
                    if (type == typeof(AutomatedProcessODBC))
                        Assert.EndsWith("EmailParserTest", setting[type](editor.U));
                }
            }
        }

        [Fact]
        public void AnEmptyRequiredSettingKeepsTheEditorOpen()
        {
            using (AutomatedProcessSettings editor = new AutomatedProcessSettings(null))
            {
                Get<ConfigurationFile>(editor, "typeChooser").SelectedObjectType = typeof(AutomatedProcessEmailSaver);
                TextBox folder = Get<TextBox>(Page(editor), "textBoxFolderToSaveEmails");
                folder.Text = "x";
                folder.Text = "";
                Save(editor);

                Assert.NotEqual(DialogResult.OK, editor.DialogResult);
                Assert.Null(editor.U);
            }
        }

        // An Excel Delete process of the configuration opens on the Excel Update page, without
        // its column and value, and is changed and saved there.
        [Fact]
        public void ExcelDeleteIsEditedOnItsPage()
        {
            AutomatedProcessExcelDelete process = new AutomatedProcessExcelDelete { name = "n", run_condition = AutomatedProcessBase.RunCondition.WhenFieldsAndEmailsAreAvailableFromEmailParser, apply_to_output_from_id = 2, excel_file_path = "orders.xlsx", excel_sheet_name = "Orders", key = "[[order]]" };
            string[] boxes = { "textBoxFile", "textBoxWorksheet", "textBoxKey" };
            using (AutomatedProcessSettings editor = new AutomatedProcessSettings(process))
            {
                Assert.Equal(new[] { "orders.xlsx", "Orders", "[[order]]" }, boxes.Select(box => Get<TextBox>(Page(editor), box).Text));
                Get<TextBox>(Page(editor), "textBoxKey").Text = "[[customer]]";
                Save(editor);
                AutomatedProcessExcelDelete saved = Assert.IsType<AutomatedProcessExcelDelete>(editor.U);
                Assert.Equal(new[] { "orders.xlsx", "Orders", "[[customer]]" }, new[] { saved.excel_file_path, saved.excel_sheet_name, saved.key });
            }
        }

        // The main window's left panel adds, edits and deletes processes with the process editor and
        // saves the configuration where the window keeps it; the next run loads it and uses the edited one.
        [Fact]
        public void LeftPanelAddsEditsAndDeletesProcessesAndTheNextRunUsesThem()
        {
            string before = Path.Combine(dir, "before") + Path.DirectorySeparatorChar, after = Path.Combine(dir, "after") + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(before);
            Directory.CreateDirectory(after);
            string config = Path.Combine(dir, "config");
            VS.SaveConfig(config);
            VS.L(config, true, null);
            EvneFen.NW_OutsideTray panel = OpenedForms.ShowLeftPanel();
            ListBox list = Get<ListBox>(panel, "m_processes");
            ToolStripItemCollection menu = Get<ContextMenuStrip>(panel, "m_processes_menu").Items;

            foreach (string name in new[] { "first", "second" })
            {
                OpenedForms.OnDialog<AutomatedProcessSettings>(editor =>
                {
                    Get<TextBox>(editor, "nameTextBox").Text = name;
                    Get<HB>(editor, "runConditionPicker").S = AutomatedProcessBase.RunCondition.WhenFieldsAndEmailsAreAvailableFromEmailParser;
                    Get<XB>(editor, "inputPicker").J = 2;
                    Get<ConfigurationFile>(editor, "typeChooser").SelectedObjectType = typeof(AutomatedProcessEmailSaver);
                    Get<TextBox>(Page(editor), "textBoxFolderToSaveEmails").Text = before;
                    Save(editor);
                });
                menu[0].PerformClick();
            }
            Assert.Equal(new[] { "first", "second" }, list.Items.Cast<string>());

            list.SelectedIndex = 0;
            OpenedForms.OnDialog<AutomatedProcessSettings>(editor =>
            {
                TextBox folder = Get<TextBox>(Page(editor), "textBoxFolderToSaveEmails");
                Assert.Equal(before, folder.Text);
                folder.Text = after;
                Save(editor);
            });
            menu[1].PerformClick();
            list.SelectedIndex = 1;
            menu[2].PerformClick();
            Assert.Equal(new[] { "first" }, list.Items.Cast<string>());
            panel.FindForm().Close();

            VS.L(config, true, null);
            VS.U[0].output_email = new EmailData(Encoding.ASCII.GetBytes(Eml));
            OB.B();
            OB.S();
            OB.D(OB.E());

            Assert.Equal("first", Assert.Single(VS.Y).name);
            Assert.Empty(Directory.GetFiles(before));
            Assert.Single(Directory.GetFiles(after, "*.eml"));
        }
    }
}
