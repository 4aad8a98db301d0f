using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

// Settings.Instance は静的なので、テストを並列に実行しない
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PDFIndexJoin.Tests
{
    public class SettingsTests : IDisposable
    {
        public SettingsTests()
        {
            // Each test starts from fresh static settings, and Dispose resets them again.
            Settings.Instance = new Settings();
        }

        public void Dispose()
        {
            Settings.Instance = new Settings();
        }

        [Fact]
        public void AddRecent_PutsNewestFirst_MovesRepeats_DropsOldestPastLimit()
        {
            // Adding MAX_RECENT_FILE + 1 files drops the oldest, file0.
            for (int i = 0; i <= Settings.MAX_RECENT_FILE; i++)
            {
                Settings.AddRecentFile("file" + i);
                Settings.AddRecentTOCPattern("pattern" + i);
            }
            // Patterns go one past MAX_RECENT_TOC_PATTERN, so pattern0 is dropped and pattern1 is
            // last.
            for (int i = Settings.MAX_RECENT_FILE + 1; i <= Settings.MAX_RECENT_TOC_PATTERN; i++)
            {
                Settings.AddRecentTOCPattern("pattern" + i);
            }
            // A repeated entry moves to the front instead of being added twice. Empty strings are
            // ignored.
            Settings.AddRecentFile("file5");
            Settings.AddRecentFile("");
            Settings.AddRecentTOCPattern("");

            var files = Settings.Instance.RecentFiles;
            Assert.Equal(new[] { "file5", "file10", "file9", "file8", "file7", "file6", "file4", "file3", "file2", "file1" }, files);
            var patterns = Settings.Instance.RecentTOCPatterns;
            Assert.Equal(Settings.MAX_RECENT_TOC_PATTERN, patterns.Count);
            Assert.Equal("pattern30", patterns.First());
            Assert.Equal("pattern1", patterns.Last());
        }

        [Fact]
        public void SaveThenLoad_GivesListsBack()
        {
            // Save writes this fixed file beside the executable, so the test must delete it.
            var path = Path.Combine(Application.StartupPath, Settings.SETTING_FILE_NAME);
            try
            {
                Settings.AddRecentFile("a.pdf");
                Settings.AddRecentFile("b.tif");
                Settings.AddRecentTOCPattern(@"^\d+\.");
                Settings.Save();

                Settings.Instance = new Settings();
                Settings.Load();

                Assert.Equal(new[] { "b.tif", "a.pdf" }, Settings.Instance.RecentFiles);
                Assert.Equal(new[] { @"^\d+\." }, Settings.Instance.RecentTOCPatterns);
            }
            finally
            {
                File.Delete(path);
            }
        }
    }
}
