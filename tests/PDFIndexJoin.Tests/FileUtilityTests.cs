using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using Xunit;

namespace PDFIndexJoin.Tests
{
    public class FileUtilityTests : IDisposable
    {
        private readonly string _folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        public FileUtilityTests()
        {
            Directory.CreateDirectory(_folder);
        }

        public void Dispose()
        {
            // Clear read-only attributes first, or the recursive delete fails on the file the
            // IsReadOnly test marks read-only.
            foreach (var file in Directory.GetFiles(_folder))
            {
                File.SetAttributes(file, FileAttributes.Normal);
            }
            Directory.Delete(_folder, true);
        }

        private string WriteFile(string name, byte[] bytes)
        {
            var path = Path.Combine(_folder, name);
            File.WriteAllBytes(path, bytes);
            return path;
        }

        /// <summary>
        /// Expected results: a byte order mark decides first, then valid UTF-8 without a mark, else
        /// Shift_JIS. An empty file counts as UTF-8.
        /// </summary>
        public static TheoryData<byte[], Encoding> EncodingSamples()
        {
            // 4095 ASCII bytes then a 3-byte character, so only its first byte lies inside the
            // 4096-byte sample. This must still give UTF-8. A character cut at the end of the file
            // must not.
            var aboveSample = Enumerable.Repeat((byte)'a', 4095).Concat(new byte[] { 0xE3, 0x81, 0x82 }).ToArray();
            return new TheoryData<byte[], Encoding>
            {
                { new byte[] { 0xFF, 0xFE, 0x00, 0x00, 0x41, 0x00, 0x00, 0x00 }, Encoding.UTF32 },
                { new byte[] { 0x00, 0x00, 0xFE, 0xFF, 0x00, 0x00, 0x00, 0x41 }, new UTF32Encoding(true, true) },
                { new byte[] { 0xEF, 0xBB, 0xBF, 0x41 }, Encoding.UTF8 },
                { new byte[] { 0xFF, 0xFE, 0x41, 0x00 }, Encoding.Unicode },
                { new byte[] { 0xFE, 0xFF, 0x00, 0x41 }, Encoding.BigEndianUnicode },
                { Encoding.UTF8.GetBytes("第1章 はじめに"), new UTF8Encoding(false) },
                { Encoding.GetEncoding("shift_jis").GetBytes("第1章 はじめに"), Encoding.GetEncoding("shift_jis") },
                { new byte[0], new UTF8Encoding(false) },
                // 「あ」(E3 81 82) がファイルの末尾で途切れている
                { new byte[] { 0x41, 0xE3, 0x81 }, Encoding.GetEncoding("shift_jis") },
                // 「あ」が判定範囲 (4096 バイト) の境目で途切れている
                { aboveSample, new UTF8Encoding(false) },
            };
        }

        [Theory]
        [MemberData(nameof(EncodingSamples))]
        public void DetectEncoding_ReadsMarkElseUtf8ElseShiftJis(byte[] bytes, Encoding expected)
        {
            Assert.Equal(expected, FileUtility.DetectEncoding(WriteFile("sample.txt", bytes)));
        }

        [Fact]
        public void GetFileStream_GivesNullWhenFileCannotBeOpened()
        {
            var missing = Path.Combine(_folder, "missing", "a.pijset");
            // A path under a folder that does not exist cannot be opened. The call must return
            // null rather than throw.
            Assert.Null(FileUtility.GetFileStream(missing, FileMode.Open, FileAccess.Read, FileShare.Read, false, 2));
        }

        [Fact]
        public void IsReadOnly_OnlyForExistingReadOnlyFile()
        {
            var readOnly = WriteFile("readonly.pijset", new byte[1]);
            File.SetAttributes(readOnly, FileAttributes.ReadOnly);

            Assert.True(FileUtility.IsReadOnly(readOnly));
            Assert.False(FileUtility.IsReadOnly(WriteFile("writable.pijset", new byte[1])));
            // A file that does not exist is not read-only.
            Assert.False(FileUtility.IsReadOnly(Path.Combine(_folder, "missing.pijset")));
        }

        [Fact]
        public void ExtensionConnect_ThenDisconnect_TogglesAssociation()
        {
            // shell32.dll の代わりがなければ失敗メッセージで止まるので、先に確かめる
            Assert.True(Environment.OSVersion.Platform == PlatformID.Win32NT || File.Exists(Path.Combine(Path.GetDirectoryName(typeof(FileUtility).Assembly.Location), "libshell32.so")));
            // Disconnect runs in finally so that a failed assertion does not leave the extension
            // registered.
            try
            {
                FileUtility.ExtensionConnect(JoinSettings.FILE_EXTENSION, "\"" + Application.ExecutablePath + "\" \"%1\"",
                    JoinSettings.FILE_TYPE, JoinSettings.FILE_DESCRIPTION, "open", "開く", Application.ExecutablePath, 0);
                Assert.True(FileUtility.IsAssociated(JoinSettings.FILE_EXTENSION, JoinSettings.FILE_TYPE));
            }
            finally
            {
                FileUtility.ExtensionDisconnect(JoinSettings.FILE_EXTENSION, JoinSettings.FILE_TYPE);
            }
            Assert.False(FileUtility.IsAssociated(JoinSettings.FILE_EXTENSION, JoinSettings.FILE_TYPE));
        }

        /// <summary>
        /// Without resize, pages follow pixels and dpi: 200 px / 100 dpi = 2 in = 144 pt, 300 px /
        /// 200 dpi = 108 pt. With resize, both are 210 x 297 mm = 595 x 842 pt.
        /// </summary>
        [Theory]
        [InlineData(false, 144, 72, 108, 108)]
        [InlineData(true, 595, 842, 595, 842)]
        public void ConvertTiffToPdf_GivesPagePerFrame(bool resize, int width1, int height1, int width2, int height2)
        {
            var pdf = Path.Combine(_folder, "scan.pdf");
            // 200 x 100 px (100 dpi) と 300 x 300 px (200 dpi) の 2 フレーム
            FileUtility.ConvertTiffToPdf("TwoFrames.tiff", pdf, resize, 210, 297);

            using (var document = PdfReader.Open(pdf, PdfDocumentOpenMode.Import))
            {
                // Rounded because sizes converted from millimetres are fractional, for example 210
                // mm = 595.28 pt.
                var sizes = document.Pages.Cast<PdfPage>().Select(p => new[] { Math.Round(p.Width.Point), Math.Round(p.Height.Point) });
                Assert.Equal(new[] { new double[] { width1, height1 }, new double[] { width2, height2 } }, sizes);
            }
        }

        [Fact]
        public void ConvertTiffToPdf2_DrawsEachFrameOverPageOfItsDpi()
        {
            var pdf = Path.Combine(_folder, "scan2.pdf");
            FileUtility.ConvertTiffToPdf2("TwoFrames.tiff", pdf);

            using (var document = PdfReader.Open(pdf, PdfDocumentOpenMode.Import))
            {
                // ページの大きさと、画像を置く命令 (幅 0 0 高さ x y cm)
                var pages = document.Pages.Cast<PdfPage>().Select(p => Math.Round(p.Width.Point) + "x" + Math.Round(p.Height.Point) + ": "
                    + Regex.Match(Encoding.ASCII.GetString(p.Contents.Elements.GetDictionary(0).Stream.UnfilteredValue), @"\S+ 0 0 \S+ \S+ \S+ cm").Value);
                // Each frame is drawn at the origin with the page's own size, so it exactly covers
                // its page.
                Assert.Equal(new[] { "144x72: 144 0 0 72 0 0 cm", "108x108: 108 0 0 108 0 0 cm" }, pages);
            }
        }
    }
}
