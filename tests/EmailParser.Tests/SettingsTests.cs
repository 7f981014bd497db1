using System.Drawing;
using Xunit;

namespace EmailParser.Tests
{
    public class SettingsTests
    {
        // The program keeps window positions in the user settings through the generated
        // properties; each property's key must be its own name for a value to survive a save.
        [Fact]
        public void WindowPositionsAreSavedAndReadBack()
        {
            Properties.Settings settings = Properties.Settings.Default;
            settings.MainWindowLocation = new Point(12, 34);
            settings.MainWindowSplitterPosition = 210;
            settings.Save();
            settings.MainWindowLocation = new Point(0, 0);
            settings.Reload();

            Assert.Equal(new Point(12, 34), settings.MainWindowLocation);
            Assert.Equal(210, settings.MainWindowSplitterPosition);
        }
    }
}
