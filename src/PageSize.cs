using PdfSharp;
using PdfSharp.Drawing;
using PdfSharp.Pdf;

namespace PDFIndexJoin
{
    /// <summary>
    /// ページサイズ
    /// </summary>
    public struct PageSize
    {
        /// <summary>
        /// 名前
        /// </summary>
        public string Name;

        /// <summary>
        /// ページ幅 (mm)
        /// </summary>
        public double Width;

        /// <summary>
        /// ページ高さ (mm)
        /// </summary>
        public double Height;
    }
}
