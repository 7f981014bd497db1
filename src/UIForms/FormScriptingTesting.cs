using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace UIForms
{
    /// <summary>
    /// The script test window as the script editors open it: it shows the zip files a script
    /// references, one a line, and hands back the edited list when closed with OK.
    /// </summary>
    public class FormScriptingTesting : Form
    {
        /// <summary>
        /// The list the window was opened with, or the edited list after OK.
        /// </summary>
        public List<string> referenced_assemblies_to_load;

        private TextBox textBoxReferences = new TextBox();
        private Button buttonOK = new Button();
        private Button buttonCancel = new Button();

        public FormScriptingTesting(List<string> referenced_assemblies_to_load)
        {
            this.referenced_assemblies_to_load = referenced_assemblies_to_load;

            Text = "Referenced zip files";
            ClientSize = new System.Drawing.Size(500, 300);
            StartPosition = FormStartPosition.CenterParent;
            textBoxReferences.Multiline = true;
            textBoxReferences.AcceptsReturn = true;
            textBoxReferences.ScrollBars = ScrollBars.Both;
            textBoxReferences.Dock = DockStyle.Fill;
            textBoxReferences.Lines = referenced_assemblies_to_load.ToArray();
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true, FlowDirection = FlowDirection.RightToLeft };
            buttonOK.Text = "OK";
            buttonOK.DialogResult = DialogResult.OK;
            buttonOK.Click += new EventHandler(buttonOK_Click);
            buttonCancel.Text = "Cancel";
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttons.Controls.Add(buttonOK);
            buttons.Controls.Add(buttonCancel);
            Controls.Add(textBoxReferences);
            Controls.Add(buttons);
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            referenced_assemblies_to_load = textBoxReferences.Lines.Select(line => line.Trim()).Where(line => line.Length > 0).ToList();
        }
    }
}
