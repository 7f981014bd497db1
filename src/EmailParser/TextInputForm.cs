/*
 * Text entry dialog: clicking OK copies the text box value into EnteredText, also readable as U,
 * then calls OX.W on the form.
 */
using System;
using System.Windows.Forms;
namespace EmailParser
{
    public partial class TextInputForm : Form
    {
        /// <summary>
        /// Stays empty unless OK was clicked.
        /// </summary>
        public string EnteredText = "";
        public string U => EnteredText;
        public TextInputForm()
        {
            InitializeComponent();
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            this.EnteredText = ZF.W(this.inputTextBox);
            OX.W(this);
        }
    }
}
