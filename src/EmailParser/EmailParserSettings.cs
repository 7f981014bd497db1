using System.IO;
using System.Windows.Forms;

namespace EmailParser
{
    /// <summary>
    /// The settings window (WindowHelper keeps its position); the processes use its path helper.
    /// </summary>
    public partial class EmailParserSettings : Form
    {
        /// <summary>
        /// A relative path is taken from the configuration folder; an absolute path stays as it is.
        /// </summary>
        public static string GetAbsolutePath(string path)
        {
            return Path.Combine(A.VS.GetConfigFolder(), path);
        }
    }
}
