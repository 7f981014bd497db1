using System;
using System.Collections.Generic;
using System.Windows.Forms;
using EmailParser.Logic.EmailParsers;
using EmailParser.Logic.EmailSources;

namespace EmailParser
{
    /// <summary>
    /// The parser editor: the parser's name, the source or filter output it reads (the input
    /// picker XB) and its fields, each added or edited in the field editor. The parser itself
    /// changes only on OK.
    /// </summary>
    public partial class EmailParserSettings
    {
        public Logic.EmailParsers.EmailParser parser;
        private List<FieldBase> fields;

        private TextBox textBoxName = new TextBox();
        private XB inputPicker = new XB();
        private ListBox listBoxFields = new ListBox();

        public EmailParserSettings(Logic.EmailParsers.EmailParser parser)
        {
            this.parser = parser;
            fields = new List<FieldBase>(parser.fields);

            Text = "Email Parser";
            ClientSize = new System.Drawing.Size(600, 450);
            StartPosition = FormStartPosition.CenterParent;
            TableLayoutPanel table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2 };
            table.ColumnStyles.Add(new ColumnStyle());
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            table.RowStyles.Add(new RowStyle());
            table.RowStyles.Add(new RowStyle());
            table.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            table.RowStyles.Add(new RowStyle());
            table.Controls.Add(new Label { Text = "Name", AutoSize = true }, 0, 0);
            table.Controls.Add(textBoxName, 1, 0);
            table.Controls.Add(new Label { Text = "Parse emails from", AutoSize = true }, 0, 1);
            table.Controls.Add(inputPicker, 1, 1);
            table.Controls.Add(new Label { Text = "Fields", AutoSize = true }, 0, 2);
            table.Controls.Add(listBoxFields, 1, 2);
            textBoxName.Dock = DockStyle.Fill;
            listBoxFields.Dock = DockStyle.Fill;
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoSize = true };
            AddButton(buttons, "Add Field", buttonAddField_Click);
            AddButton(buttons, "Edit Field", buttonEditField_Click);
            AddButton(buttons, "Delete Field", buttonDeleteField_Click);
            AcceptButton = AddButton(buttons, "OK", buttonOK_Click);
            CancelButton = AddButton(buttons, "Cancel", null);
            ((Button)CancelButton).DialogResult = DialogResult.Cancel;
            table.Controls.Add(buttons, 0, 3);
            table.SetColumnSpan(buttons, 2);
            Controls.Add(table);

            textBoxName.Text = parser.name;
            // the parser reads the output of a source or of a filter (a negative id: the e-mails
            // that did not pass it)
            List<object> inputs = new List<object>();
            foreach (EmailSourceBase source in VS.email_sources)
            {
                inputs.Add(source);
                inputs.AddRange(source.email_filters);
            }
            inputPicker.E = inputs;
            inputPicker.J = parser.applied_to_emails_from_emailsource_or_filter_id;
            FillFields();
        }

        private Button AddButton(FlowLayoutPanel panel, string text, EventHandler click)
        {
            Button button = new Button { Text = text, AutoSize = true };
            if (click != null)
            {
                button.Click += click;
            }
            panel.Controls.Add(button);
            return button;
        }

        private void FillFields()
        {
            listBoxFields.Items.Clear();
            foreach (FieldBase field in fields)
            {
                listBoxFields.Items.Add(field.field_name);
            }
        }

        // the names of the parser's fields but the one being edited
        private List<string> OtherFieldNames(FieldBase edited)
        {
            List<string> names = new List<string>();
            foreach (FieldBase field in fields)
            {
                if (field != edited)
                {
                    names.Add(field.field_name);
                }
            }
            return names;
        }

        private void buttonAddField_Click(object sender, EventArgs e)
        {
            DataActionEditorForm form = new DataActionEditorForm(new FieldEmpty(), OtherFieldNames(null));
            if (form.ShowDialog(this) == DialogResult.OK)
            {
                fields.Add(form.fieldBase);
                FillFields();
            }
            form.Dispose();
        }

        private void buttonEditField_Click(object sender, EventArgs e)
        {
            int index = listBoxFields.SelectedIndex;
            if (index < 0)
            {
                return;
            }
            DataActionEditorForm form = new DataActionEditorForm(fields[index], OtherFieldNames(fields[index]));
            if (form.ShowDialog(this) == DialogResult.OK)
            {
                fields[index] = form.fieldBase;
                FillFields();
            }
            form.Dispose();
        }

        private void buttonDeleteField_Click(object sender, EventArgs e)
        {
            if (listBoxFields.SelectedIndex >= 0)
            {
                fields.RemoveAt(listBoxFields.SelectedIndex);
                FillFields();
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            parser.name = textBoxName.Text;
            parser.applied_to_emails_from_emailsource_or_filter_id = inputPicker.J;
            parser.fields = fields;
            DialogResult = DialogResult.OK;
        }
    }
}
