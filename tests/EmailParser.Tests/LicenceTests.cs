using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using A;
using Xunit;

namespace EmailParser.Tests
{
    [CollectionDefinition("Licence storage", DisableParallelization = true)]
    public class LicenceStorage
    {
    }

    // The licence is kept in the user's application data, which Mono takes from XDG_CONFIG_HOME
    // on every call: each test points it at its own temp folder, so the real state stays untouched.
    [Collection("Licence storage")]
    public class LicenceTests : IDisposable
    {
        readonly string folder = Path.Combine(Path.GetTempPath(), "licence-" + Guid.NewGuid().ToString("N"));
        readonly string saved = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");

        public LicenceTests()
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", folder);
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", saved);
            if (Directory.Exists(folder))
            {
                Directory.Delete(folder, true);
            }
        }

        // First start: no stored licence. Once the trial is started (LB.Y stores the built-in
        // code) the status comes from the stored code, which no key verifies here, and the days
        // left from the stored trial start; a start date in the future (clock set back) ends it.
        [Fact]
        public void StatusFollowsTheStoredLicenceAndTrialStart()
        {
            Assert.Equal(LB.LicenseStatusEnum.first_run, LB.status());
            Assert.Equal(0, LB.evaluation_days_left());
            Assert.Equal(VG.W(81071), LB.serial_number());

            LB.Y();
            Assert.Equal(LB.LicenseStatusEnum.expired, LB.status());
            Assert.Equal(29, LB.evaluation_days_left());
            Assert.Equal(VG.W(81152), LB.serial_number());

            OD trial = new OD();
            trial.UE = VG.W(81179);
            new TrialInfo(trial).DaysSinceFirstLaunch = 10;
            Assert.Equal(19, LB.evaluation_days_left());
            new TrialInfo(trial).DaysSinceFirstLaunch = -5;
            Assert.True(LB.evaluation_days_left() < 0);
        }

        // A key entered in the licence dialog is refused (no key can be verified here): the dialog
        // shows its own refusal message, stays open, and the status stays as it was.
        [Theory]
        [InlineData("ABCD-1234-EFGH")]
        [InlineData("")]
        public void LicenceDialogRefusesTheKey(string key)
        {
            string message = null;
            bool stillOpen = false;
            Thread ui = new Thread(() =>
            {
                LicenseForm form = new LicenseForm(LB.status(), LB.evaluation_days_left());
                form.Show();
                ((TextBox)typeof(LicenseForm).GetField("licenseKeyTextBox", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).Text = key;
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
                timer.Interval = 200;
                timer.Tick += (sender, e) =>
                {
                    foreach (Form open in Application.OpenForms)
                    {
                        if (open.GetType().Name == "MessageBoxForm")
                        {
                            message = (string)open.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(open);
                            timer.Stop();
                            open.Close();
                            return;
                        }
                    }
                };
                timer.Start();
                typeof(LicenseForm).GetMethod("registerButton_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
                stillOpen = !form.IsDisposed && form.Visible;
                form.Dispose();
            });
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            Assert.True(ui.Join(20000));
            Assert.Equal(ResourceStrings.Get(8562), message);
            Assert.True(stillOpen);
            Assert.Equal(LB.LicenseStatusEnum.first_run, LB.status());
        }

        // The main window finishes starting only when ApplyVouchersForUi is raised: on its UI
        // thread, once the message loop runs and the licence state has been read.
        [Fact]
        public void MainWindowIsToldWhenTheLicenceStateIsKnown()
        {
            int uiThread = 0, raisedOn = -1;
            Thread ui = new Thread(() =>
            {
                uiThread = Thread.CurrentThread.ManagedThreadId;
                Form window = new Form();
                EventHandler told = null;
                told = (sender, e) =>
                {
                    // Unsubscribed, as the main window does, so a later window is told alone.
                    EmailParser.Logic.LicenseApplyVouchers.ApplyVouchersForUi -= told;
                    raisedOn = Thread.CurrentThread.ManagedThreadId;
                    window.Close();
                };
                EmailParser.Logic.LicenseApplyVouchers.ApplyVouchersForUi += told;
                Application.Run(window);
            });
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            Assert.True(ui.Join(20000));
            Assert.Equal(uiThread, raisedOn);
        }
    }
}
