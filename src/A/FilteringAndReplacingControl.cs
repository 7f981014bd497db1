/*
 * Edits a FieldFilteringAndReplacing object. LoadSettings copies each of its fields into the check
 * boxes and text boxes, and GetSettings builds a new object from their current state. After
 * loading, the two replace-option handlers are called directly so the dependent inputs and notes
 * match the loaded check state. SetFromSettings and GetFromSettings are alternate names for the
 * same pair.
 */
using System.Windows.Forms;
using EmailParser.Logic.EmailParsers;

namespace A
{
    public partial class FilteringAndReplacingControl : UserControl
    {
        public FilteringAndReplacingControl()
        {
            // Must run before LoadSettings or GetSettings, since it creates the controls both of
            // them read.
            this.InitializeComponent();
        }
        public void LoadSettings(FieldFilteringAndReplacing settings)
        {
            this.checkBoxRemoveBlankLines.Checked = settings.remove_blank_lines;
            this.checkBoxRemoveLineBreaks.Checked = settings.remove_all_line_breaks;
            this.checkBoxReplaceText.Checked = settings.replace_the_following_text;
            this.textBoxReplaceText.Text = settings.replace_the_following_text_text;
            this.checkBoxWildcard.Checked = settings.replace_the_following_text_text_is_wildcard_expression;
            this.textBoxReplaceWith.Text = settings.replace_the_following_text_with_this_text;
            this.checkBoxReplaceCharacters.Checked = settings.replace_any_of_the_following_characters;
            this.textBoxCharacters.Text = settings.replace_any_of_the_following_characters_text;
            this.textBoxReplaceCharactersWith.Text = settings.replace_any_of_the_following_characters_with_this_text;
            this.checkBoxUppercase.Checked = settings.uppercase_the_text;
            this.checkBoxLowercase.Checked = settings.lowercase_the_text;
            this.checkBoxTrim.Checked = settings.trim_the_text;
            this.checkBoxHtmlToText.Checked = settings.convert_html_to_plain_text;
            // CheckedChanged fires only when the value actually changes, so loading false into a
            // box that is already unchecked would leave its dependent inputs unrefreshed; the
            // handlers ignore sender and e, so null arguments are fine.
            this.checkBoxReplaceText_CheckedChanged(null, null);
            this.checkBoxReplaceCharacters_CheckedChanged(null, null);
        }
        /// <summary>
        /// Returns a new object on each call; text is copied even when its option is unchecked, so
        /// disabled boxes keep their contents through a save and reload.
        /// </summary>
        public FieldFilteringAndReplacing GetSettings()
        {
            var obj = new FieldFilteringAndReplacing();
            obj.remove_blank_lines = this.checkBoxRemoveBlankLines.Checked;
            obj.remove_all_line_breaks = this.checkBoxRemoveLineBreaks.Checked;
            obj.replace_the_following_text = this.checkBoxReplaceText.Checked;
            obj.replace_the_following_text_text = this.textBoxReplaceText.Text;
            obj.replace_the_following_text_text_is_wildcard_expression = this.checkBoxWildcard.Checked;
            obj.replace_the_following_text_with_this_text = this.textBoxReplaceWith.Text;
            obj.replace_any_of_the_following_characters = this.checkBoxReplaceCharacters.Checked;
            obj.replace_any_of_the_following_characters_text = this.textBoxCharacters.Text;
            obj.replace_any_of_the_following_characters_with_this_text = this.textBoxReplaceCharactersWith.Text;
            obj.uppercase_the_text = this.checkBoxUppercase.Checked;
            obj.lowercase_the_text = this.checkBoxLowercase.Checked;
            obj.trim_the_text = this.checkBoxTrim.Checked;
            obj.convert_html_to_plain_text = this.checkBoxHtmlToText.Checked;
            return obj;
        }
        // The field editor calls this control FieldFilteringAndReplacingControl and uses these names.
        public void SetFromSettings(FieldFilteringAndReplacing settings) => LoadSettings(settings);
        public FieldFilteringAndReplacing GetFromSettings() => GetSettings();
        /// <summary>
        /// Runs a layout pass, then returns the control's Visible value.
        /// </summary>
        public bool ForceShowInputTextResults() { PerformLayout(); return Visible; }
    }
}
