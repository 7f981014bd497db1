using System;
using System.Collections.Generic;
using System.Windows.Forms;
using EmailParser.Logic.EmailSources;

namespace A
{
    /// <summary>
    /// The source editor's panel for an Outlook folder source: the address, the .pst file and the
    /// folder in it (picked with NY). Its operations have the same roles as the other panels'.
    /// </summary>
    public class EmailSourceOutlookControl : UserControl
    {
        private TableLayoutPanel layout = new TableLayoutPanel();
        private TextBox emailAddressTextBox = new TextBox();
        private TextBox pstFileTextBox = new TextBox();
        private TextBox outlookFolderTextBox = new TextBox();
        private Button pstFileButton = new Button();
        private Button outlookFolderButton = new Button();

        public EmailSourceOutlookControl()
        {
            layout.ColumnCount = 3;
            layout.ColumnStyles.Add(new ColumnStyle());
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            layout.ColumnStyles.Add(new ColumnStyle());
            layout.Dock = DockStyle.Fill;
            layout.AutoSize = true;
            AddRow("Email address", emailAddressTextBox, null);
            AddRow("Outlook data file (.pst)", pstFileTextBox, pstFileButton);
            AddRow("Outlook folder", outlookFolderTextBox, outlookFolderButton);
            pstFileButton.Click += new EventHandler(this.pstFileButton_Click);
            outlookFolderButton.Click += new EventHandler(this.outlookFolderButton_Click);
            Controls.Add(layout);
        }

        private void AddRow(string text, TextBox box, Button button)
        {
            box.Dock = DockStyle.Fill;
            layout.Controls.Add(new Label { Text = text, AutoSize = true, Anchor = AnchorStyles.Right, Margin = new Padding(5) }, 0, layout.RowCount);
            layout.Controls.Add(box, 1, layout.RowCount);
            if (button != null)
            {
                button.Text = "...";
                button.AutoSize = true;
                layout.Controls.Add(button, 2, layout.RowCount);
            }
            layout.RowCount++;
        }

        public void L(EmailSourceOutlookFolder source)
        {
            emailAddressTextBox.Text = source.email_address;
            pstFileTextBox.Text = source.PST_file_path;
            outlookFolderTextBox.Text = source.outlook_folder;
        }

        public EmailSourceBase O()
        {
            return new EmailSourceOutlookFolder() { email_address = emailAddressTextBox.Text, PST_file_path = pstFileTextBox.Text, outlook_folder = outlookFolderTextBox.Text };
        }

        /// <summary>
        /// The .pst file and the folder are what the source reads; an empty one is invalid.
        /// </summary>
        public List<Control> A()
        {
            List<Control> list = new List<Control>();
            if (pstFileTextBox.Text.Length == 0)
            {
                list.Add(pstFileTextBox);
            }
            if (outlookFolderTextBox.Text.Length == 0)
            {
                list.Add(outlookFolderTextBox);
            }
            return list;
        }

        /// <summary>
        /// The four slots the other panels share: the address and three empty strings.
        /// </summary>
        public string[] I()
        {
            return new string[] { emailAddressTextBox.Text, "", "", "" };
        }

        public void UW(string[] x)
        {
            if (x == null || x.Length < 4)
            {
                return;
            }
            if (x[0].Length > 0)
            {
                emailAddressTextBox.Text = x[0];
            }
        }

        private void pstFileButton_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = "Outlook data files (*.pst)|*.pst|All files (*.*)|*.*";
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    pstFileTextBox.Text = dialog.FileName;
                }
            }
        }

        private void outlookFolderButton_Click(object sender, EventArgs e)
        {
            using (NY picker = new NY(O() as EmailSourceOutlookFolder))
            {
                picker.ShowDialog(this);
                if (picker.SelectedNodeFullName != null)
                {
                    outlookFolderTextBox.Text = picker.SelectedNodeFullName;
                }
            }
        }
    }
}
