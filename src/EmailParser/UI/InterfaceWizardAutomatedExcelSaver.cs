/*
 * Maps an AutomatedProcessExcel to and from a wizard page holding a file path, a sheet name and a
 * one-row grid whose columns name the values to export. SetAsAutomatedProcessExcel adds one grid
 * column per name and writes that name into row 0. GetAsAutomatedProcessExcel reads the header
 * texts back sorted by DisplayIndex, so columns the user drags are exported in their new order.
 * The button and each column's context menu call rename_column, which removes the selected column.
 * Text-change and load handlers report input through parent_wizard.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using EmailParser.Logic;
using EmailParser.Logic.AutomatedProcesses;

namespace EmailParser.UI
{
    public partial class InterfaceWizardAutomatedExcelSaver : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Owning wizard. The text-change handlers call it without a null check, so it must be set
        /// before any text box text is set.
        /// </summary>
        public InterfaceWizard parent_wizard;

        public InterfaceWizardAutomatedExcelSaver()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns the created repeat parameter set.
        /// </summary>
        /// <returns></returns>
        public AutomatedProcessExcel GetAsAutomatedProcessExcel()
        {
            // Builds a new object on each call. Trim turns a path of only spaces into an empty
            // string.
            AutomatedProcessExcel args = new AutomatedProcessExcel();
            args.excel_file_path = textBoxExcelFilePath.Text.Trim();
            args.excel_sheet_name = textBoxExcelSheetName.Text.Trim();
            args.columns = new List<string>();

            // get the columns in arranged order
            DataGridViewColumn[] arranged_columns = new DataGridViewColumn[dataGridView.Columns.Count];
            // The Columns collection is in insertion order. Copying it into a list lets the list
            // be re-sorted by each column's on-screen position.
            dataGridView.Columns.CopyTo(arranged_columns, 0);
            List<DataGridViewColumn> columns_arranged_by_display_index = new List<DataGridViewColumn>(arranged_columns);
            // Sorts by ascending DisplayIndex. For example, if columns are added as A, B, C and C
            // is dragged first, the indices are C=0, A=1, B=2, giving C, A, B.
            columns_arranged_by_display_index.Sort(delegate(DataGridViewColumn one, DataGridViewColumn two)
            {
                if (one.DisplayIndex == two.DisplayIndex)
                    return 0;
                if (one.DisplayIndex > two.DisplayIndex)
                    return 1;
                return -1;
            });

            // collect the column names in display order
            foreach (DataGridViewColumn column in columns_arranged_by_display_index)
                args.columns.Add(column.HeaderText);

            return args;
        }

        /// <summary>
        /// Adds columns after any already in the grid without clearing it. Both repeat and
        /// repeat.columns must be non-null.
        /// </summary>
        public void SetAsAutomatedProcessExcel(AutomatedProcessExcel repeat)
        {
            // Setting Text raises the TextChanged handlers, which use parent_wizard.
            textBoxExcelFilePath.Text = repeat.excel_file_path;
            textBoxExcelSheetName.Text = repeat.excel_sheet_name;
            foreach (string column in repeat.columns)
            {
                DataGridViewColumn c = new DataGridViewColumn();
                c.CellTemplate = new DataGridViewTextBoxCell();
                ContextMenuStrip context_menu;
                c.HeaderText = column;
                // Each column gets its own menu, attached to both its cells and its header, with
                // one item that calls rename_column.
                context_menu = new ContextMenuStrip();
                context_menu.Items.Add(Language.m("RENAME_COLUMN"), null, rename_column);
                c.ContextMenuStrip = context_menu;
                c.HeaderCell.ContextMenuStrip = context_menu;
                
                int new_index = dataGridView.Columns.Add(c);
                // The grid allows no user-added rows, so one row is created for the first column
                // and every column shares it.
                if (dataGridView.Rows.Count == 0)
                    dataGridView.Rows.Add();
                // The column just added is the last one, so row 0's last cell is its cell. With
                // three columns, that is index 2.
                int current_empty_cell_index = dataGridView.Rows[0].Cells.Count - 1;
                dataGridView.Rows[0].Cells[current_empty_cell_index].Value = column;
            }
            // The button shows only while a column is selected. The grid uses full-column
            // selection with MultiSelect off.
            buttonRename.Visible = dataGridView.SelectedColumns.Count > 0;
        }

        private void linkLabelTip_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start("http://www.docs-portal.example/Customer_Service/installation_for_epplus_version_3_includes_source/in");
        }

        private void rename_column(object sender, EventArgs e)
        {
            // Nothing to act on without a selection. At most one column can be selected.
            if (dataGridView.SelectedColumns.Count == 0)
                return;

            if (dataGridView.SelectedColumns[0] != null)
            {
                // Removes the selected column from the grid, so GetAsAutomatedProcessExcel no
                // longer returns its header.
                int column_index = dataGridView.Columns.IndexOf(dataGridView.SelectedColumns[0]);
                if (column_index >= 0)
                    dataGridView.Columns.RemoveAt(column_index);
            }
        }

        private void dataGridView_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // ColumnIndex is -1 for the row header. Otherwise, making row 0's cell current selects
            // the clicked column.
            if (e.ColumnIndex >= 0)
                dataGridView.CurrentCell = dataGridView.Rows[0].Cells[e.ColumnIndex];
            buttonRename.Visible = dataGridView.SelectedColumns.Count > 0;
        }

        private void dataGridView_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // Gives the resized column a fresh menu with the rename entry on every width change.
            ContextMenuStrip strip = new ContextMenuStrip();
            strip.Items.Add(Language.m("RENAME_COLUMN"), null, rename_column);
            e.Column.ContextMenuStrip = strip;
            e.Column.HeaderCell.ContextMenuStrip = strip;
            buttonRename.Visible = dataGridView.SelectedColumns.Count > 0;
        }

        private void buttonBrowseFolderToSaveTo_Click(object sender, EventArgs e)
        {
            // CheckFileExists is false, so a new file name can be typed, while CheckPathExists
            // still requires an existing folder.
            using (SaveFileDialog dlg = new SaveFileDialog())
            {
                dlg.Title = Language.m("TITLE_SAVE_EXCEL_FILE_AS");
                dlg.FilterIndex = 1;
                dlg.CheckPathExists = true;
                dlg.CheckFileExists = false;
                dlg.CreatePrompt = false;
                dlg.Filter = Language.m("FILES_EXCEL");
                if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    textBoxExcelFilePath.Text = dlg.FileName;
                    // Fills in a default sheet name only when the field is blank, keeping any name
                    // typed earlier.
                    if (textBoxExcelSheetName.Text.Trim() == "")
                        textBoxExcelSheetName.Text = Resources.SHEET1;
                }
            }
        }

        private void textBoxExcelFilePath_TextChanged(object sender, EventArgs e)
        {
            this.parent_wizard.RunErrorProvider(sender as Control, Resources.EXCEL_FOLDER_PATH_DOESNT_EXIST);
        }

        private void textBoxExcelSheetName_TextChanged(object sender, EventArgs e)
        {
            this.parent_wizard.RunErrorProvider(sender as Control, "Please enter a sheet name.");
        }

        private void dataGridView_TextChanged(object sender, EventArgs e)
        {
            this.parent_wizard.RunErrorProvider(sender as Control, "Please add at least one column.");
        }

        private void InterfaceWizardAutomatedExcelSaver_Load(object sender, EventArgs e)
        {
            // Unlike the text handlers, this checks that parent_wizard is set and the page is
            // visible before reporting the empty-column message.
            if (this.Visible && this.parent_wizard != null)
                this.parent_wizard.RunErrorProvider(dataGridView, "Please add at least one column.");
        }

        private void dataGridView_SelectionChanged(object sender, EventArgs e)
        {
            // Keeps the button in step with selection changes from the keyboard or code, not only
            // from mouse clicks.
            buttonRename.Visible = dataGridView.SelectedColumns.Count > 0;
        }
    }
}
