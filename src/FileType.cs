/*
 * File kinds, each carrying display text that EnumExtensions.GetDescription returns instead of the
 * member name.
 */
namespace PDFIndexJoin
{
    /// <summary>
    /// ファイル種類
    /// </summary>
    public enum FileType
    {
        [System.ComponentModel.Description("PDF")]
        PDF,
        [System.ComponentModel.Description("TIFF")]
        TIFF,
        [System.ComponentModel.Description("テキスト")]
        Text,
    }
}
