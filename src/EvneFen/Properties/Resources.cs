using System.Drawing;
using System.Text;

namespace EvneFen.Properties
{
    /// <summary>
    /// The main window's resources. The .resx behind them is missing: each image is a blank
    /// placeholder, and the sample settings and sample e-mail that the first run writes are in
    /// their plainest working form.
    /// </summary>
    internal class Resources
    {
        internal static Bitmap run2
        {
            get { return new Bitmap(36, 36); }
        }

        internal static Bitmap stop2
        {
            get { return new Bitmap(36, 36); }
        }

        internal static Bitmap mail
        {
            get { return new Bitmap(24, 24); }
        }

        internal static Bitmap preferences
        {
            get { return new Bitmap(24, 24); }
        }

        internal static Bitmap secure1
        {
            get { return new Bitmap(24, 24); }
        }

        internal static Bitmap book_open_flat
        {
            get { return new Bitmap(24, 24); }
        }

        /// <summary>
        /// A configuration (the format VS.LoadConfig reads) with one source: the folder of sample
        /// e-mails. %SAMPLE_FOLDER% and %DESKTOP_FOLDER% are filled in by the first run.
        /// </summary>
        internal static string SampleSettings
        {
            get
            {
                return "<?xml version=\"1.0\"?>\r\n" +
                    "<SerializableState xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\">\r\n" +
                    "  <email_sources>\r\n" +
                    "    <EmailSourceBase xsi:type=\"EmailSourceFileSystemFolder\">\r\n" +
                    "      <email_address>Sample emails</email_address>\r\n" +
                    "      <id>1</id>\r\n" +
                    "      <folder_path>%SAMPLE_FOLDER%</folder_path>\r\n" +
                    "    </EmailSourceBase>\r\n" +
                    "  </email_sources>\r\n" +
                    "  <email_parsers />\r\n" +
                    "  <automated_processes />\r\n" +
                    "</SerializableState>\r\n";
            }
        }

        internal static byte[] sample_eml
        {
            get
            {
                return Encoding.ASCII.GetBytes(
                    "From: Sample Sender <sender@example.com>\r\n" +
                    "To: you@example.com\r\n" +
                    "Subject: Sample order\r\n" +
                    "Date: Mon, 1 Jan 2024 10:00:00 +0000\r\n" +
                    "MIME-Version: 1.0\r\n" +
                    "Content-Type: text/plain; charset=us-ascii\r\n" +
                    "\r\n" +
                    "Order: 1001\r\n" +
                    "Name: Sample Customer\r\n");
            }
        }
    }
}
