/*
 * Gathers the app's file helpers: opening a file with retries, guessing a text file's encoding
 * from its leading bytes, registering or removing a per-user file-extension association under
 * HKEY_CURRENT_USER\Software\Classes, and turning a multi-page TIFF into a PDF with PdfSharp. The
 * association methods write or delete registry keys and then call RefreshShell so Explorer
 * re-reads them, and IsAssociated reads the same keys back. TIFF conversion counts the frames
 * first, then reopens the file for each frame, selects that frame, encodes it to an in-memory
 * image through EncodeFrame and draws it onto a new PDF page. The document is saved only after
 * every frame has been drawn.
 */
using Microsoft.Win32;
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Image = System.Drawing.Image;
using PdfDocument = PdfSharp.Pdf.PdfDocument;

using PdfSharp.Drawing;

namespace PDFIndexJoin
{
    /// <summary>
    /// Static with no mutable fields, so calls share nothing but the constants below.
    /// </summary>
    internal static class FileUtility
    {
        // Windowsのシェル定数
        private const string ClassesRoot = @"Software\Classes";
        /// <summary>
        /// Shell event id meaning file associations changed; it is sent with SHCNF_IDLIST and two
        /// zero pointers, since this event carries no item data.
        /// </summary>
        private const uint SHCNE_ASSOCCHANGED = 0x08000000;
        private const uint SHCNF_IDLIST = 0x00000000;

        // Windows APIを呼び出すためのインポート
        [DllImport("shell32.dll")]
        private static extern void SHChangeNotify(uint wEventId, uint uFlags, IntPtr dwItem1, IntPtr dwItem2);

        /// <summary>
        /// ファイルを開く
        /// </summary>
        /// <param name="fileFullName">ファイル名(フルパス)</param>
        /// <param name="fileMode">ファイルモード</param>
        /// <param name="fileAccess">ファイルアクセス</param>
        /// <param name="fileShare">ファイル共有</param>
        /// <returns>開いたファイルストリーム</returns>
        public static FileStream GetFileStream(string fileFullName, FileMode fileMode, FileAccess fileAccess, FileShare fileShare, bool showMessage = true, int numRetry = 100)
        {
            // Stays null unless a constructor call succeeds, which the check after the loop relies
            // on.
            FileStream fs = null;

            // Makes up to numRetry attempts with 0.1 s pauses, so the default of 100 waits roughly
            // ten seconds for a file another process holds locked. A numRetry of zero or less
            // skips the loop and goes straight to the failure path.
            for (int i = 0; i < numRetry; i++)
            {
                try
                {
                    // ファイルオープン
                    fs = new FileStream(fileFullName, fileMode, fileAccess, fileShare);

                    if (fs != null)
                    {
                        return fs; // 開けたので抜ける
                    }
                }
                catch (Exception)
                {
                    // Any exception counts as retryable, including a missing file or a bad path,
                    // so those cases also wait through every attempt before giving up.
                    Thread.Sleep(100); // 0.1秒待機
                }
            }

            // Reached only when every attempt threw: the caller gets null and, by default, a
            // message box naming the file. On success the caller owns the stream and must dispose
            // it.
            if (showMessage == true && fs == null)
            {
                AccessErrorMessage(fileFullName);
            }

            return null;
        }

        /// <summary>
        /// アクセスエラーメッセージの表示(メッセージBOX)
        /// </summary>
        /// <param name="fileName"></param>
        public static void AccessErrorMessage(string fileName)
        {
            MessageBox.Show(fileName + "にアクセスできません。", Application.ProductName);
        }

        /// <summary>
        /// Reads at most the first 4096 bytes. A byte order mark decides first, then valid UTF-8
        /// structure, and Shift_JIS is the fallback. An empty file reads zero bytes, passes the
        /// UTF-8 check trivially and yields UTF-8 without a BOM.
        /// </summary>
        public static Encoding DetectEncoding(string filePath)
        {
            using (FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                byte[] buffer = new byte[Math.Min(fs.Length, 4096)];
                // read, not buffer.Length, bounds every check below. The UTF-32 marks are tested
                // before the UTF-16 ones because FF FE 00 00 begins with the UTF-16 LE mark FF FE.
                int read = fs.Read(buffer, 0, buffer.Length);

                // BOMチェック
                if (read >= 4 && buffer[0] == 0xFF && buffer[1] == 0xFE && buffer[2] == 0x00 && buffer[3] == 0x00)
                    return Encoding.UTF32; // UTF-32 LE BOM (FF FE 00 00)
                if (read >= 4 && buffer[0] == 0x00 && buffer[1] == 0x00 && buffer[2] == 0xFE && buffer[3] == 0xFF)
                    return new UTF32Encoding(bigEndian: true, byteOrderMark: true); // UTF-32 BE BOM (00 00 FE FF)
                // A UTF-8 BOM returns Encoding.UTF8, whose preamble includes the BOM; the BOM-less
                // path below returns UTF8Encoding(false) instead.
                if (read >= 3 && buffer[0] == 0xEF && buffer[1] == 0xBB && buffer[2] == 0xBF)
                    return Encoding.UTF8; // UTF-8 BOM
                if (read >= 2 && buffer[0] == 0xFF && buffer[1] == 0xFE)
                    return Encoding.Unicode; // UTF-16 LE BOM
                if (read >= 2 && buffer[0] == 0xFE && buffer[1] == 0xFF)
                    return Encoding.BigEndianUnicode; // UTF-16 BE BOM

                // UTF-8判定（BOMなし）
                if (IsUtf8(buffer, read, fs.Length > read))
                    return new UTF8Encoding(false);

                // Shift_JIS（CP932）として判定（BOMなし）
                return Encoding.GetEncoding("shift_jis");
            }
        }

        // UTF-8判定: マルチバイト構造をチェック
        private static bool IsUtf8(byte[] bytes, int length, bool allowTruncatedTail = false)
        {
            // Walks the first length bytes one character at a time, checking the lead-byte range
            // and each continuation byte. Example: E3 81 82 has lead E3 (1110xxxx), so two extra
            // bytes; both match 10xxxxxx, and i advances by 3.
            int i = 0;
            while (i < length)
            {
                byte c = bytes[i];

                if (c <= 0x7F)
                {
                    // ASCII
                    i++;
                    continue;
                }

                int extraBytes;
                // Leads C0 and C1 could only encode values below 0x80, which must use one byte, so
                // they are rejected.
                if ((c & 0xE0) == 0xC0) // 2バイト文字
                {
                    if (c < 0xC2) return false; // オーバーロングを防ぐ
                    extraBytes = 1;
                }
                else if ((c & 0xF0) == 0xE0) // 3バイト文字
                extraBytes = 2;
                else if ((c & 0xF8) == 0xF0) // 4バイト文字
                {
                    // Leads above F4 would encode values beyond U+10FFFF.
                    if (c > 0xF4) return false; // UTF-8の上限
                    extraBytes = 3;
                }
                else
                {
                    // Catches stray continuation bytes 80–BF and leads F8–FF.
                    return false; // UTF-8でない
                }

                // i + extraBytes is the index of the character's last byte, so it must be below
                // length. When only the start of a longer file was read, a character cut off at
                // the boundary returns allowTruncatedTail (true in that case) instead of failing;
                // in a fully read file it returns false.
                if (i + extraBytes >= length)
                    return allowTruncatedTail; // データ不足（読み込み範囲の末尾で途切れた場合は許容）

                for (int j = 1; j <= extraBytes; j++)
                {
                    if ((bytes[i + j] & 0xC0) != 0x80) // 継続バイトのチェック
                        return false;
                }

                i += extraBytes + 1;
            }

            // Every character was well-formed; pure ASCII also lands here.
            return true;
        }

        /// <summary>
        /// 拡張子の関連付けを行う
        /// </summary>
        /// <param name="extension">拡張子</param>
        /// <param name="commandLine">コマンド</param>
        /// <param name="fileType">種類の名前</param>
        /// <param name="description">説明</param>
        /// <param name="verb">動作</param>
        /// <param name="verbDescription">動作の説明</param>
        /// <param name="iconFileFullName">アイコンファイル名</param>
        /// <param name="iconIndex">アイコンのインデックス</param>
        public static void ExtensionConnect(string extension, string commandLine, string fileType, string description, string verb, string verbDescription, string iconFileFullName, int iconIndex)
        {
            try
            {
                // Keys under HKEY_CURRENT_USER\Software\Classes apply only to the current user and
                // need no administrator rights. The extension key's default value names the
                // file-type key written next.
                using (var extensionkey = Registry.CurrentUser.CreateSubKey(ClassesRoot + @"\" + extension))
                {
                    extensionkey.SetValue("", fileType); // .pijset -> PDFIndexJoin.Settings
                }
                using (var typekey = Registry.CurrentUser.CreateSubKey(ClassesRoot + @"\" + fileType))
                {
                    typekey.SetValue("", description); // 結合設定ファイル
                    using (var ickey = typekey.CreateSubKey("DefaultIcon"))
                    {
                        // Icon value has the form "path,index", for example an executable path
                        // followed by ,0 for its first icon.
                        ickey.SetValue("", string.Format("{0},{1}", iconFileFullName, iconIndex));
                    }
                    // The verb key's default value is the menu text, and its command subkey holds
                    // the command line Explorer runs for that verb.
                    using (var vkey = typekey.CreateSubKey(@"shell\" + verb))
                    {
                        vkey.SetValue("", verbDescription);
                        using (var ckey = vkey.CreateSubKey("command"))
                        {
                            ckey.SetValue("", commandLine);
                        }
                    }
                }
                // Without this notification Explorer may keep showing the old icon and actions
                // until it reloads.
                RefreshShell();
            }
            catch (Exception exp)
            {
                // Failures are reported rather than rethrown, and any keys already written stay in
                // place.
                MessageBox.Show("関連付けに失敗しました。" + "\r\n" + exp.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 拡張子の関連付けを解除する
        /// </summary>
        /// <param name="extension"></param>
        /// <param name="fileType"></param>
        public static void ExtensionDisconnect(string extension, string fileType)
        {
            try
            {
                // false makes a missing key a no-op rather than an error. If this deletion throws,
                // the file-type key below is not removed.
                Registry.CurrentUser.DeleteSubKeyTree(ClassesRoot + @"\" + extension, false);
                Registry.CurrentUser.DeleteSubKeyTree(ClassesRoot + @"\" + fileType, false);
                RefreshShell();
            }
            catch (Exception exp)
            {
                MessageBox.Show("関連付けの解除に失敗しました。" + "\r\n" + exp.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private static void RefreshShell()
        {
            SHChangeNotify(SHCNE_ASSOCCHANGED, SHCNF_IDLIST, IntPtr.Zero, IntPtr.Zero);
        }

        /// <summary>
        /// 拡張子と特定のファイルタイプが関連づけされてるか。
        /// </summary>
        /// <param name="extension"></param>
        /// <param name="fileType"></param>
        /// <returns></returns>
        public static bool IsAssociated(string extension, string fileType)
        {
            // OpenSubKey returns null when the extension has no key; the using declaration
            // disposes the key at method end.
            using var key = Registry.CurrentUser.OpenSubKey(ClassesRoot + @"\" + extension);
            if (key == null)
                return false;
            // Compares the extension key's default value case-insensitively; a missing or
            // non-string value becomes null through the as cast.
            return string.Equals(key.GetValue("") as string, fileType, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// 指定したファイルが読み取り専用属性を持つかを返します。
        /// </summary>
        /// <param name="path">検査するファイルパス。</param>
        /// <returns>
        /// ファイルが存在し、かつ読み取り専用属性を持つ場合は <c>true</c>、
        /// それ以外（存在しない・読み取り専用でない）は <c>false</c>。
        /// </returns>
        public static bool IsReadOnly(string path)
        {
            // Checking existence first returns false for a missing path instead of letting
            // GetAttributes throw.
            return File.Exists(path) &&
                (File.GetAttributes(path) & FileAttributes.ReadOnly) == FileAttributes.ReadOnly;
        }

        /// <summary>
        /// Builds one PDF page per TIFF frame, either at the frame's physical size or fitted into a
        /// page of widthMillimeter by heightMillimeter. Each page reopens and decodes the file, and
        /// a collection is forced afterwards so decoded image memory is released between frames.
        /// Nothing is written until all pages are drawn, so an exception leaves pdfFile untouched.
        /// </summary>
        public static void ConvertTiffToPdf(string tiffFile, string pdfFile,
                                    bool resize = false, double widthMillimeter = 0, double heightMillimeter = 0)
        {
            int totalPages = GetFrameCount(tiffFile);

            using var doc = new PdfDocument();

            for (int i = 0; i < totalPages; i++)
            {
                if (resize)
                {
                    ConvertPageAndResize(tiffFile, i, doc, widthMillimeter, heightMillimeter);
                }
                else
                {
                    ConvertPage(tiffFile, i, doc);
                }

                // TIFF 展開済みビットマップ解放促し
                GC.Collect();
                // Lets finalizers of unreferenced GDI+ objects run before the next frame is
                // decoded.
                GC.WaitForPendingFinalizers();
            }

            doc.Save(pdfFile);
        }

        private static int GetFrameCount(string tiffFile)
        {
            using var fs = new FileStream(tiffFile, FileMode.Open, FileAccess.Read, FileShare.Read);
            // validateImageData: false avoids decoding the whole image at load, which is enough
            // for counting frames.
            using var tiff = Image.FromStream(fs, useEmbeddedColorManagement: false, validateImageData: false);

            // A TIFF's first frame dimension is its page dimension, so the count along it is the
            // page count.
            var dimId = new FrameDimension(tiff.FrameDimensionsList[0]);
            return tiff.GetFrameCount(dimId);
        }

        /// <summary>
        /// ひとつの TIFF フレームを指定サイズの PDF ページへ描画する。
        /// </summary>
        /// <param name="tiffFile">変換元 TIFF のフルパス</param>
        /// <param name="pageIndex">0 起点のフレーム番号</param>
        /// <param name="document">PDF ドキュメント</param>
        /// <param name="widthMillimeter">出力幅（mm）</param>
        /// <param name="heightMillimeter">出力高さ（mm）</param>
        private static void ConvertPageAndResize(string tiffFile,
                                                 int pageIndex,
                                                 PdfDocument document,
                                                 double widthMillimeter,
                                                 double heightMillimeter)
        {
            // XUnit converts millimetres to points at 72 points per inch; for example, 210 × 297
            // mm becomes about 595.3 × 841.9 pt.
            const double pointsPerInch = 72.0;
            const double defaultDpi = 96.0;          // 解像度が不明な場合の既定値

            // 1) ターゲットページサイズを求める
            double pageWidthPt = XUnit.FromMillimeter(widthMillimeter).Point;
            double pageHeightPt = XUnit.FromMillimeter(heightMillimeter).Point;

            using var fs = new FileStream(tiffFile, FileMode.Open, FileAccess.Read, FileShare.Read);
            using var tiff = Image.FromStream(fs, false, false);

            // 2) 対象フレームを選択
            var dimId = new FrameDimension(tiff.FrameDimensionsList[0]);
            // Selecting a frame switches which frame the later reads of size and resolution, and
            // Save, work on.
            tiff.SelectActiveFrame(dimId, pageIndex);

            // 3) 元画像サイズ（ポイント変換）
            double srcDpiX = tiff.HorizontalResolution > 0 ? tiff.HorizontalResolution : defaultDpi;
            double srcDpiY = tiff.VerticalResolution > 0 ? tiff.VerticalResolution : defaultDpi;

            // Example: 1700 × 2200 pixels at 200 dpi gives 612 × 792 pt.
            double srcWidthPt = tiff.Width * pointsPerInch / srcDpiX;
            double srcHeightPt = tiff.Height * pointsPerInch / srcDpiY;

            var page = document.AddPage();
            page.Width = pageWidthPt;
            page.Height = pageHeightPt;

            // 4) ページ内描画矩形（等比スケーリング＋中央寄せ）
            double ratio = Math.Min(pageWidthPt / srcWidthPt,
                                    pageHeightPt / srcHeightPt);
            // The smaller scale factor fits the image both ways without distortion. With the
            // numbers above, ratio = min(595.3/612, 841.9/792) = min(0.973, 1.063) ≈ 0.973, giving
            // about 595.3 × 770.4 pt.
            double drawWidthPt = srcWidthPt * ratio;
            double drawHeightPt = srcHeightPt * ratio;

            // Leftover space is split evenly: in the example offsetX is 0 and offsetY is about
            // (841.9 − 770.4) / 2 ≈ 35.7 pt.
            double offsetX = (pageWidthPt - drawWidthPt) / 2.0;
            double offsetY = (pageHeightPt - drawHeightPt) / 2.0;

            // 5) 選択中のフレームをエンコードして PdfSharp に読み込ませる
            using var frameStream = EncodeFrame(tiff);
            // img reads from frameStream, so the stream must outlive it; using declarations
            // dispose in reverse order at method end, img first.
            using var gfx = XGraphics.FromPdfPage(page);
            using var img = XImage.FromStream(frameStream);     // ← ここで初めて PdfSharp が読む

            gfx.DrawImage(img, offsetX, offsetY, drawWidthPt, drawHeightPt);
        }

        /// <summary>
        /// ひとつの TIFF フレームをそのままの DPI で PDF ページに描画
        /// </summary>
        /// <param name="tiffFile">変換元 TIFF のフルパス</param>
        /// <param name="pageIndex">最初のフレームを 0 とする</param>
        /// <param name="document"> PDF ドキュメント</param>
        private static void ConvertPage(string tiffFile, int pageIndex, PdfDocument document)
        {
            // Same steps as the resizing variant, but the page takes the frame's own physical size
            // and the image fills it at 1:1. Example: 2480 × 3508 pixels at 300 dpi gives about
            // 595.2 × 841.9 pt.
            using var fs = new FileStream(tiffFile, FileMode.Open, FileAccess.Read, FileShare.Read);
            using var tiff = Image.FromStream(fs, false, false);

            // 指定フレームを選択
            var dimId = new FrameDimension(tiff.FrameDimensionsList[0]);
            tiff.SelectActiveFrame(dimId, pageIndex);

            // フレームの DPI を求める（不明な場合は 96 ）
            double dpiX = tiff.HorizontalResolution > 0 ? tiff.HorizontalResolution : 96;
            double dpiY = tiff.VerticalResolution > 0 ? tiff.VerticalResolution : 96;

            double widthPt = tiff.Width * 72.0 / dpiX;
            double heightPt = tiff.Height * 72.0 / dpiY;

            var page = document.AddPage();
            page.Width = widthPt;
            page.Height = heightPt;

            using var frameStream = EncodeFrame(tiff);
            using var gfx = XGraphics.FromPdfPage(page);
            using var img = XImage.FromStream(frameStream);

            gfx.DrawImage(img, 0, 0, widthPt, heightPt);
        }

        /// <summary>
        /// 選択中のフレームをメモリーストリームへ書き出す
        /// 1-bpp は CCITT4 圧縮の TIFF、それ以外は PNG にする
        /// </summary>
        private static MemoryStream EncodeFrame(Image frame)
        {
            // The caller owns the returned stream and disposes it.
            var ms = new MemoryStream();

            // 白黒なら 1-bpp インデックス
            if (frame.PixelFormat == PixelFormat.Format1bppIndexed)
            {
                // CCITT4 圧縮の TIFF として再エンコード
                ImageCodecInfo tiffEnc = GetEncoder(ImageFormat.Tiff);
                using (var ep = new EncoderParameters(1))
                {
                    // CCITT Group 4 is a bilevel compression, so it is used only for 1-bit frames;
                    // every other pixel format is stored as lossless PNG.
                    ep.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Compression, (long)EncoderValue.CompressionCCITT4);
                    frame.Save(ms, tiffEnc, ep);
                }
            }
            else
            {
                // それ以外は PNG

                frame.Save(ms, ImageFormat.Png);
            }

            // Save leaves the position at the end; without this rewind XImage.FromStream would
            // start reading where there is no data.
            ms.Position = 0L;
            return ms;
        }

        private static ImageCodecInfo GetEncoder(ImageFormat format)
        {
            // Matches the format GUID among the installed GDI+ encoders and throws rather than
            // returning null when none matches.
            foreach (ImageCodecInfo codec in ImageCodecInfo.GetImageEncoders())
            {
                if (codec.FormatID == format.Guid) return codec;
            }
            throw new InvalidOperationException("該当するエンコーダが見つかりません: " + format);
        }

        /// <summary>
        /// Converts every frame at its own DPI in one pass over a single open image, copying each
        /// frame to a Bitmap and re-encoding it as PNG. Image.FromFile keeps the file locked until
        /// the image is disposed.
        /// </summary>
        public static void ConvertTiffToPdf2(string tiffFile, string pdfFile)
        {
            using (var tiff = Image.FromFile(tiffFile))
            {
                var frameDimension = new FrameDimension(tiff.FrameDimensionsList[0]);
                int frameCount = tiff.GetFrameCount(frameDimension);

                var doc = new PdfDocument();

                for (int i = 0; i < frameCount; i++)
                {
                    tiff.SelectActiveFrame(frameDimension, i);

                    // TIFFのページを一時的にBitmapとして読み出す
                    using (var bmp = new Bitmap(tiff))
                    using (var ms = new MemoryStream())
                    {
                        // コピーはフレームの DPI を持たないので、フレームの DPI を付け直す
                        bmp.SetResolution(tiff.HorizontalResolution, tiff.VerticalResolution);

                        // 一時的にPNG形式でメモリに保存
                        bmp.Save(ms, ImageFormat.Png);
                        ms.Position = 0;

                        // Page size comes from the copy's restored resolution; for example, 2480
                        // pixels at 300 dpi gives a page 595.2 pt wide.
                        var pdfPage = doc.AddPage();

                        using (var gfx = XGraphics.FromPdfPage(pdfPage))
                        using (var xImg = XImage.FromStream(ms))
                        {
                            // PDFページのサイズを画像に合わせて変更（DPIベース）
                            pdfPage.Width = bmp.Width * 72.0 / bmp.HorizontalResolution;
                            pdfPage.Height = bmp.Height * 72.0 / bmp.VerticalResolution;

                            // PNG に DPI が残らない環境もあるので、ページの大きさに合わせて描く
                            gfx.DrawImage(xImg, 0, 0, pdfPage.Width.Point, pdfPage.Height.Point);
                        }
                    }
                }

                // PDFファイルとして保存
                doc.Save(pdfFile);
            }
        }
    }
}
