using System.Drawing;

namespace EmailParser.Properties
{
    /// <summary>
    /// The program's resources. The .resx behind them is missing, so each image is a blank
    /// placeholder.
    /// </summary>
    internal class Resources
    {
        internal static Bitmap anim2
        {
            get { return new Bitmap(1, 1); }
        }

        internal static Bitmap mail_background1
        {
            get { return new Bitmap(1, 1); }
        }

        internal static Bitmap secure_background
        {
            get { return new Bitmap(1, 1); }
        }
    }
}
