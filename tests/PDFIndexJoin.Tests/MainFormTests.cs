using System;
using System.IO;
using Xunit;

namespace PDFIndexJoin.Tests
{
    public class MainFormTests : IDisposable
    {
        private readonly string _folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        public MainFormTests()
        {
            Directory.CreateDirectory(_folder);
            // Settings.Instance is static. Reset it so recent lists from other tests do not leak
            // into this one.
            Settings.Instance = new Settings();
        }

        public void Dispose()
        {
            Directory.Delete(_folder, true);
            Settings.Instance = new Settings();
        }

        [Fact]
        public void SettingsOpenedFromCommandLine_SaveBackUnchanged()
        {
            var opened = Path.Combine(_folder, "opened.pijset");
            var saved = Path.Combine(_folder, "saved.pijset");
            var settings = JoinSettingsTests.Sample();
            settings.Save(opened);

            using (var form = new MainForm(opened))
            {
                form.SaveSettings(saved);
            }

            JoinSettingsTests.AssertSameSettings(settings, JoinSettings.Load(saved));
            // Opening a settings file records its TOC pattern as the only recent pattern.
            Assert.Equal(new[] { settings.TOCPattern }, Settings.Instance.RecentTOCPatterns);
        }
    }
}
