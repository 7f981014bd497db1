// Stand-in for ICSharpCode.TextEditor's TextEditorControl (the script editors FormScriptMaker and
// FormSettingFieldScript use it): the members those forms call, on a plain WinForms text box. A
// text box has no syntax highlighting, so SetHighlighting leaves the text as it is.
using System;
using System.Windows.Forms;

namespace ICSharpCode.TextEditor
{
    public class TextEditorControl : UserControl
    {
        private readonly TextBox textBox = new TextBox();

        public TextEditorControl()
        {
            textBox.Multiline = true;
            textBox.AcceptsTab = true;
            textBox.AcceptsReturn = true;
            textBox.WordWrap = false;
            textBox.ScrollBars = ScrollBars.Both;
            textBox.Dock = DockStyle.Fill;
            Controls.Add(textBox);
            ActiveTextAreaControl = new TextAreaControl(textBox);
        }

        public override string Text
        {
            get { return textBox.Text; }
            set { textBox.Text = value; }
        }

        public bool IsReadOnly
        {
            get { return textBox.ReadOnly; }
            set { textBox.ReadOnly = value; }
        }

        public TextAreaControl ActiveTextAreaControl { get; private set; }

        public void SetHighlighting(string name)
        {
        }
    }

    public class TextAreaControl
    {
        internal TextAreaControl(TextBox textBox)
        {
            TextArea = new TextArea(textBox);
        }

        public TextArea TextArea { get; private set; }
    }

    public class TextArea
    {
        internal TextArea(TextBox textBox)
        {
            ClipboardHandler = new TextAreaClipboardHandler(textBox);
        }

        public TextAreaClipboardHandler ClipboardHandler { get; private set; }
    }

    public class TextAreaClipboardHandler
    {
        private readonly TextBox textBox;

        internal TextAreaClipboardHandler(TextBox textBox)
        {
            this.textBox = textBox;
        }

        public void Copy(object sender, EventArgs e) => textBox.Copy();

        public void Cut(object sender, EventArgs e) => textBox.Cut();

        public void Paste(object sender, EventArgs e) => textBox.Paste();

        public void Delete(object sender, EventArgs e) => textBox.SelectedText = "";

        public void SelectAll(object sender, EventArgs e) => textBox.SelectAll();
    }
}
