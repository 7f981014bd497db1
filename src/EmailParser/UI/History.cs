using System.Windows.Forms;

namespace EmailParser.UI
{
    /// <summary>
    /// The e-mail history window, whose place and size WindowHelper keeps. Its form is not part of
    /// the source and nothing opens it.
    /// </summary>
    public class History : Form
    {
    }
}
