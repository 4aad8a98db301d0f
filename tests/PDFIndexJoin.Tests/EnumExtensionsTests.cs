using Xunit;

namespace PDFIndexJoin.Tests
{
    public class EnumExtensionsTests
    {
        [Theory]
        [InlineData(FileType.Text, "テキスト")]
        [InlineData(FileType.PDF, "PDF")]
        public void GetDescription_GivesDescriptionAttribute(FileType value, string description)
        {
            Assert.Equal(description, value.GetDescription());
        }

        /// <summary>
        /// A string that matches no description falls back to the first value, PDF. This includes a
        /// member name such as "Text".
        /// </summary>
        [Theory]
        [InlineData("テキスト", FileType.Text)]
        [InlineData("TIFF", FileType.TIFF)]
        [InlineData("Text", FileType.PDF)]
        [InlineData("不明", FileType.PDF)]
        public void GetValueFromDescription_MatchesDescriptionElseGivesFirstValue(string description, FileType value)
        {
            Assert.Equal(value, EnumExtensions.GetValueFromDescription<FileType>(description));
        }
    }
}
