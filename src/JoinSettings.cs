/*
 * Holds the join options that are persisted to a settings file as XML. Load reads a file back, or
 * returns defaults when the path does not exist, and Save stamps the running product version
 * before writing.
 */
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace PDFIndexJoin
{
    public class JoinSettings
    {
        /// <summary>
        /// Being static, these are left out of the XML; they give the settings file's extension,
        /// type name and description in the form that ExtensionConnect and IsAssociated take.
        /// </summary>
        public static readonly string FILE_EXTENSION = ".pijset";
        public static readonly string FILE_TYPE = "PDFIndexJoin.Settings";
        public static readonly string FILE_DESCRIPTION = "結合設定ファイル";

        public static JoinSettings Load(string path)
        {
            if (File.Exists(path))
            {
                // Deserialization errors such as malformed XML are not caught here and reach the
                // caller.
                using (var stream = new FileStream(path, FileMode.Open, FileAccess.Read))
                {
                    var serializer = new XmlSerializer(typeof(JoinSettings));
                    return (JoinSettings)serializer.Deserialize(stream);
                }
            }
            else
            {
                // A missing file gives an instance with every property at its default: null
                // strings and false flags.
                return new JoinSettings();
            }
        }

        public void Save(string path)
        {
            // Overwritten on every save, so the file records the version that last wrote it.
            ProductVersion = Application.ProductVersion;

            // FileMode.Create truncates an existing file before writing.
            using (var stream = new FileStream(path, FileMode.Create, FileAccess.Write))
            {
                var serializer = new XmlSerializer(typeof(JoinSettings));
                serializer.Serialize(stream, this);
            }
        }

        public string ProductVersion { get; set; }

        public string TOCPattern { get; set; }

        public string TOCFormatPrefix { get; set; }

        public string TOCFormatSeparator { get; set; }

        public string TOCFormatSuffix { get; set; }

        public bool ConvertNarrow { get; set; }

        public bool ConvertUpper { get; set; }

        public bool ConvertLower { get; set; }

        public string FileType { get; set; }

        public string ResizeType { get; set; }

        public bool OutputPDF { get; set; }

        public bool IncludingHeader { get; set; }

        public bool IncludingFooter { get; set; }

        public bool TrimEnd { get; set; }
    }
}
