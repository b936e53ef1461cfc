/*
 * Checks that window place, window size, default font and the tray option survive a Save and a
 * fresh Load of settings.ini. Because that file sits in the common data folder used by the program
 * itself, the test keeps its content and then restores it or deletes the file. Forget clears the
 * cached Settings, so Load has to read from disk.
 */
using System.Drawing;
using System.IO;
using System.Reflection;
using Xunit;

namespace EvbeTra.Tests
{
    public class SettingsTests
    {
        [Fact]
        public void WindowPlaceAndSizeAreKeptInSettingsFile()
        {
            string file = Utility.GetCommonDataPath() + @"\settings.ini";
            // A null value means no settings file existed, so cleanup deletes the file instead of
            // restoring it.
            string kept = File.Exists(file) ? File.ReadAllText(file) : null;
            Settings settings = Settings.Load();
            try
            {
                settings.WinLocation = new Point(31, 42);
                settings.WinSize = new Size(640, 480);
                settings.DefaultFont = "DejaVu Serif";
                settings.MinimizeToTray = true;
                settings.Save();

                Forget();
                Settings read = Settings.Load();
                Assert.Equal(new Point(31, 42), read.WinLocation);
                Assert.Equal(new Size(640, 480), read.WinSize);
                Assert.Equal("DejaVu Serif", read.DefaultFont);
                Assert.True(read.MinimizeToTray);
            }
            finally
            {
                if (kept != null)
                    File.WriteAllText(file, kept);
                else
                    File.Delete(file);
                // The cache is cleared again so that later loads do not see the test values.
                Forget();
            }
        }

        private static void Forget()
        {
            // Nulls the private static cache behind Settings.Load.
            typeof(Settings).GetField("settings", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        }
    }
}
