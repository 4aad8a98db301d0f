using System.IO;
using Xunit;

namespace PDFIndexJoin.Tests
{
    public class JoinSettingsTests
    {
        /// <summary>
        /// 既定値と異なる値を持つ結合設定
        /// </summary>
        internal static JoinSettings Sample() => new JoinSettings
        {
            TOCPattern = @"^第\d+章",
            TOCFormatPrefix = "[",
            TOCFormatSeparator = "-",
            TOCFormatSuffix = "]",
            ConvertNarrow = true,
            ConvertLower = true,
            FileType = "テキスト",
            ResizeType = "A4",
            IncludingHeader = true,
            TrimEnd = true,
        };

        /// <summary>
        /// Compares every public property by reflection, so a property added later is checked
        /// without editing this helper.
        /// </summary>
        internal static void AssertSameSettings(JoinSettings expected, JoinSettings actual)
        {
            foreach (var property in typeof(JoinSettings).GetProperties())
            {
                Assert.Equal(property.GetValue(expected), property.GetValue(actual));
            }
        }

        [Fact]
        public void SaveThenLoad_GivesEveryPropertyBack()
        {
            var path = Path.GetTempFileName();
            try
            {
                var settings = Sample();
                settings.Save(path);

                // Save sets ProductVersion on the object itself, so the comparison below also
                // checks it is read back.
                Assert.False(string.IsNullOrEmpty(settings.ProductVersion));
                AssertSameSettings(settings, JoinSettings.Load(path));
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void Load_OfMissingFile_GivesNewSettings()
        {
            // A missing file is not an error: Load gives default settings.
            AssertSameSettings(new JoinSettings(), JoinSettings.Load(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())));
        }
    }
}
