using System;
using System.Windows.Forms;
using EmailParser.Logic.EmailParsers;

namespace EmailParser
{
    /// <summary>
    /// The field editor's settings for a "Text Extractor" field (FieldStartsWithContinuesUntil):
    /// where the value starts and where it ends, each by a delimiter of a type or by a line and
    /// column position.
    /// </summary>
    public class AdvancedTextExtractorControl : UserControl
    {
        private TableLayoutPanel tableLayoutPanelMain = new TableLayoutPanel();
        private ComboBox comboBoxStartType = new ComboBox();
        private TextBox textBoxStart = new TextBox();
        private NumericUpDown numericStartLine = new NumericUpDown();
        private NumericUpDown numericStartColumn = new NumericUpDown();
        private ComboBox comboBoxEndType = new ComboBox();
        private TextBox textBoxEnd = new TextBox();
        private NumericUpDown numericEndLine = new NumericUpDown();
        private NumericUpDown numericEndColumn = new NumericUpDown();
        private CheckBox checkBoxMultipleValues = new CheckBox();

        public AdvancedTextExtractorControl()
        {
            tableLayoutPanelMain.ColumnCount = 5;
            tableLayoutPanelMain.AutoSize = true;
            tableLayoutPanelMain.Dock = DockStyle.Fill;
            AddRow(0, "Starts with", comboBoxStartType, textBoxStart, numericStartLine, numericStartColumn);
            AddRow(1, "Continues until", comboBoxEndType, textBoxEnd, numericEndLine, numericEndColumn);
            checkBoxMultipleValues.Text = "The field may appear multiple times in the same email";
            checkBoxMultipleValues.AutoSize = true;
            tableLayoutPanelMain.Controls.Add(checkBoxMultipleValues, 1, 2);
            tableLayoutPanelMain.SetColumnSpan(checkBoxMultipleValues, 4);
            Controls.Add(tableLayoutPanelMain);
            // a new field starts with the field's own defaults
            SetFromSettings(new FieldStartsWithContinuesUntil());
        }

        // One row: label, delimiter type, delimiter text, line and column (used by specific_position).
        private void AddRow(int row, string text, ComboBox type, TextBox delimiter, NumericUpDown line, NumericUpDown column)
        {
            type.DropDownStyle = ComboBoxStyle.DropDownList;
            type.Width = 230;
            foreach (object value in Enum.GetValues(typeof(FieldStartsWithContinuesUntil.DelimiterType)))
            {
                type.Items.Add(value);
            }
            delimiter.Width = 300;
            line.Maximum = column.Maximum = int.MaxValue;
            tableLayoutPanelMain.Controls.Add(new Label { Text = text, AutoSize = true }, 0, row);
            tableLayoutPanelMain.Controls.Add(type, 1, row);
            tableLayoutPanelMain.Controls.Add(delimiter, 2, row);
            tableLayoutPanelMain.Controls.Add(line, 3, row);
            tableLayoutPanelMain.Controls.Add(column, 4, row);
        }

        public void SetFromSettings(FieldStartsWithContinuesUntil settings)
        {
            comboBoxStartType.SelectedItem = settings.start_delimiter_type;
            textBoxStart.Text = settings.start_delimiter;
            numericStartLine.Value = settings.start_line_pos;
            numericStartColumn.Value = settings.start_char_pos;
            comboBoxEndType.SelectedItem = settings.end_delimiter_type;
            textBoxEnd.Text = settings.end_delimiter;
            numericEndLine.Value = settings.end_line_pos;
            numericEndColumn.Value = settings.end_char_pos;
            checkBoxMultipleValues.Checked = settings.has_multiple_values;
        }

        public FieldStartsWithContinuesUntil GetFromSettings()
        {
            var obj = new FieldStartsWithContinuesUntil();
            obj.start_delimiter_type = (FieldStartsWithContinuesUntil.DelimiterType)comboBoxStartType.SelectedItem;
            obj.start_delimiter = textBoxStart.Text;
            obj.start_line_pos = (int)numericStartLine.Value;
            obj.start_char_pos = (int)numericStartColumn.Value;
            obj.end_delimiter_type = (FieldStartsWithContinuesUntil.DelimiterType)comboBoxEndType.SelectedItem;
            obj.end_delimiter = textBoxEnd.Text;
            obj.end_line_pos = (int)numericEndLine.Value;
            obj.end_char_pos = (int)numericEndColumn.Value;
            obj.has_multiple_values = checkBoxMultipleValues.Checked;
            return obj;
        }

        public bool ForceShowInputTextResults() { PerformLayout(); return Visible; }
    }
}
