using System;
using System.Windows.Forms;

namespace EmailParser.Logic
{
    /// <summary>
    /// Tells the main window when the licence state is known. The window subscribes while it is
    /// being built; on the first idle moment of the message loop (the window is up by then) the
    /// stored licence is read into LB.U and ApplyVouchersForUi is raised on the UI thread.
    /// </summary>
    internal static class LicenseApplyVouchers
    {
        internal static event EventHandler ApplyVouchersForUi;

        static LicenseApplyVouchers()
        {
            Application.Idle += Apply;
        }

        private static void Apply(object sender, EventArgs e)
        {
            Application.Idle -= Apply;
            LB.Refresh();
            if (ApplyVouchersForUi != null)
            {
                ApplyVouchersForUi(null, EventArgs.Empty);
            }
        }
    }
}
