using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using A;
using EmailParser.Logic.EmailParsers;
using EmailParser.Logic.EmailSources;
using Xunit;
using Parser = EmailParser.Logic.EmailParsers.EmailParser;

namespace EmailParser.Tests
{
    // The field and parser editors under Xvfb, driven through their own controls and handlers:
    // the live test runs on the field editor's background worker, which hands its result back to
    // the window.
    [Collection("VS")]
    public class FieldEditorTests : IDisposable
    {
        public FieldEditorTests() => OpenedForms.TakeWorkerCompletions();

        public void Dispose() => OpenedForms.DisposeAll();

        const string Sample = "Dear customer,\r\n\r\nInvoice: 4711\r\nCode: AB-123\r\nTotal: 99.50 EUR\r\n";

        static T Get<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        static Button Button(Control form, string text)
        {
            foreach (Control control in form.Controls)
            {
                Button found = control as Button ?? (control.HasChildren ? Button(control, text) : null);
                if (found != null && found.Text == text) return found;
            }
            return null;
        }

        // Opens the Results tab as the user does and waits until the live test has shown a result.
        static void RunLiveTest(DataActionEditorForm form)
        {
            Get<TabControl>(form, "tbCtrl_TestSampleEmail").SelectedIndex = 1;
            DateTime end = DateTime.Now.AddSeconds(20);
            do
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            } while (DateTime.Now < end && !(Get<Panel>(form, "pnlSingleResult").Visible || Get<Panel>(form, "pnlDGV").Visible
                || Get<Panel>(form, "pnlNoMatches").Visible || Get<Panel>(form, "pnlError").Visible));
        }

        // A new field: the data action is chosen, its editor filled, the sample pasted and the
        // live test run; Save hands back a field of that kind that gives the same value. The
        // script field stops at its hidden referenced assembly (FieldScript.cs:93,
        // EncodedStrings 91681), which the live test shows as its error.
        [Theory]
        [InlineData(0, "99.50")]
        [InlineData(1, "AB-123")]
        [InlineData(2, "4711")]
        [InlineData(3, "DEAR CUSTOMER,\r\n\r\nINVOICE: 4711\r\nCODE: AB-123\r\nTOTAL: 99.50 EUR\r\n")]
        [InlineData(4, "s91681")]
        public void EachFieldKindIsEditedAndTestedLive(int kind, string expected)
        {
            DataActionEditorForm form = new DataActionEditorForm(new FieldEmpty(), new List<string> { "other" });
            form.Show();
            Get<TextBox>(form, "tbFieldName").Text = "invoice";
            Get<ComboBox>(form, "cbEmailType").SelectedIndex = kind;
            switch (kind)
            {
                case 0:
                    Get<AdvancedTextExtractorControl>(form, "AdvancedTextExtractorControl").SetFromSettings(new FieldStartsWithContinuesUntil { start_delimiter = "Total: ",
                        end_delimiter_type = FieldStartsWithContinuesUntil.DelimiterType.any_of_these_chars, end_delimiter = " " });
                    break;
                case 1:
                    Get<A.WildcardExpressionControl>(form, "regExpControl").SetFromSettings(new FieldWildcardExp { expression = "ab-123" });
                    break;
                case 2:
                    Get<UIForms.FormSettingFieldRegExp>(form, "dataExtractorControl").SetFromSettings(new FieldRegExp { expression = @"Invoice: (?<invoice>\d+)" });
                    break;
                case 3:
                    Get<A.FilteringAndReplacingControl>(form, "fieldFilteringAndReplacingControl").SetFromSettings(new FieldFilteringAndReplacing { uppercase_the_text = true });
                    break;
                case 4:
                    Get<UIForms.FormSettingFieldScript>(form, "scriptControl").SetFromSettings(new FieldScript { script = Properties.Resources.SampleScriptParser });
                    break;
            }
            Get<TextBox>(form, "tbTestEmail").Text = Sample;

            RunLiveTest(form);
            Get<Button>(form, "btnClose").PerformClick();
            form.Close();

            if (kind == 4)
            {
                Assert.Contains(expected, Get<Label>(form, "lblError").Text);
            }
            else
            {
                Assert.Equal(expected, Get<TextBox>(form, "tbResult").Text);
                Assert.Equal(expected, form.fieldBase.Parse(Sample).results[0]);
            }
            Assert.Equal(DialogResult.OK, form.DialogResult);
            Assert.Equal("invoice", form.fieldBase.field_name);
            Assert.Equal(FieldBase.Body_FieldName, form.fieldBase.field_from);
            Assert.Equal(Sample, form.fieldBase.test_input_text);
        }

        [Fact]
        public void InvalidRegularExpressionShowsTheEditorsError()
        {
            FieldRegExp field = new FieldRegExp { field_name = "invoice", field_from = FieldBase.Body_FieldName, expression = "(?<invoice", test_input_text = Sample };
            DataActionEditorForm form = new DataActionEditorForm(field, new List<string>());
            form.Show();

            RunLiveTest(form);
            form.Close();

            Assert.True(Get<Panel>(form, "pnlError").Visible);
            Assert.Contains("(?<invoice", Get<Label>(form, "lblError").Text);
        }

        // Save refuses a name another field of the parser has (ignoring case) or an empty one,
        // and the editor stays open.
        [Theory]
        [InlineData("Other")]
        [InlineData("  ")]
        public void SaveRefusesATakenOrEmptyName(string name)
        {
            FieldRegExp field = new FieldRegExp { field_name = name, field_from = FieldBase.Body_FieldName, expression = "x" };
            DataActionEditorForm form = new DataActionEditorForm(field, new List<string> { "other" });
            bool stillOpen = false;
            OpenedForms.OnDialog<DataActionEditorForm>(f =>
            {
                Get<Button>(f, "btnClose").PerformClick();
                OpenedForms.OnDialog<DataActionEditorForm>(g => { stillOpen = true; g.Close(); });
            });

            form.ShowDialog();

            Assert.True(stillOpen);
            Assert.Null(form.fieldBase);
        }

        // The main window's left panel adds, edits and deletes parsers with the parser editor,
        // whose fields are added in the field editor, and saves the configuration where the
        // window keeps it; the next run loads it (VS.L) and its parser step (OB.S) gives the new
        // field.
        [Fact]
        public void LeftPanelAddsEditsAndDeletesParsersAndTheNextRunGivesTheNewField()
        {
            string config = Path.Combine(Path.GetTempPath(), "fed" + Guid.NewGuid().ToString("N"));
            VS.email_sources.Clear();
            VS.email_parsers.Clear();
            VS.automated_processes.Clear();
            VS.email_sources.Add(new EmailSourceFileSystemFolder { id = 1, email_address = "box", folder_path = config });
            VS.SaveConfig(config);
            VS.L(config, true, null);
            EvneFen.NW_OutsideTray panel = OpenedForms.ShowLeftPanel();
            ListBox list = Get<ListBox>(panel, "m_parsers");
            ToolStripItemCollection menu = Get<ContextMenuStrip>(panel, "m_parsers_menu").Items;

            foreach (string name in new[] { "first", "second" })
            {
                OpenedForms.OnDialog<EmailParserSettings>(editor =>
                {
                    Get<TextBox>(editor, "textBoxName").Text = name;
                    Get<XB>(editor, "inputPicker").J = 1;
                    Button(editor, "OK").PerformClick();
                });
                menu[0].PerformClick();
            }
            Assert.Equal(new[] { "first", "second" }, list.Items.Cast<string>());

            list.SelectedIndex = 0;
            OpenedForms.OnDialog<EmailParserSettings>(editor =>
            {
                OpenedForms.OnDialog<DataActionEditorForm>(form =>
                {
                    Get<TextBox>(form, "tbFieldName").Text = "order";
                    Get<ComboBox>(form, "cbEmailType").SelectedIndex = 2;
                    Get<UIForms.FormSettingFieldRegExp>(form, "dataExtractorControl").SetFromSettings(new FieldRegExp { expression = @"Order: (?<order>\d+)" });
                    Get<Button>(form, "btnClose").PerformClick();
                });
                Button(editor, "Add Field").PerformClick();
                Button(editor, "OK").PerformClick();
            });
            menu[1].PerformClick();
            list.SelectedIndex = 1;
            menu[2].PerformClick();
            Assert.Equal(new[] { "first" }, list.Items.Cast<string>());
            panel.FindForm().Close();

            VS.L(config, true, null);
            VS.U[0].output_email = new EmailData(Encoding.ASCII.GetBytes("From: a@example.com\r\nTo: b@example.com\r\nSubject: s\r\n\r\nOrder: 1001\r\n"));
            OB.S();

            Parser parser = Assert.Single(VS.W);
            Assert.Equal(new object[] { "first", 1, "order" }, new object[] { parser.name, parser.applied_to_emails_from_emailsource_or_filter_id, Assert.Single(parser.fields).field_name });
            Assert.Equal("1001", parser.output_email.extra_items["order"]);
            VS.email_sources.Clear();
            VS.email_parsers.Clear();
            Directory.Delete(config, true);
        }
    }
}
