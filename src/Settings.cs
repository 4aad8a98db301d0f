/*
 * Keeps the application settings in one shared instance, stored as XML in the executable's folder.
 * Instance is created on first use; Load replaces it with the file's contents when the file
 * exists. Save stamps the running product version and rewrites the file. AddRecentText keeps both
 * recent lists newest first, without a second copy of the added text, and cut to a maximum length.
 * Entries added before Load are lost when Load swaps in the file's instance.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Collections.Generic;

namespace PDFIndexJoin
{
    /// <summary>
    /// アプリケーション設定
    /// </summary>
    [Serializable]
    public class Settings
    {
        /// <summary>
        /// 設定値ファイル名
        /// </summary>
        public static readonly string SETTING_FILE_NAME = "Settings.xml";

        /// <summary>
        /// 最近使用した目次分割ファイルパターンの最大数
        /// </summary>
        public static readonly int MAX_RECENT_TOC_PATTERN = 30;

        /// <summary>
        /// 最近使用したPDFファイルの最大数
        /// </summary>
        public static readonly int MAX_RECENT_FILE = 10;

        [NonSerialized]
        static Settings _instance = null;

        protected string _productVersion = "";

        /// <summary>
        /// Initialised here so a Settings built without a file starts with empty lists rather than
        /// null.
        /// </summary>
        private List<string> _recentTOCPatterns = new List<string>();
        private List<string> _recentFiles = new List<string>();

        /// <summary>
        /// 設定ファイルのバージョン
        /// </summary>
        public string ProductVersion
        {
            get { return _productVersion; }
            set { _productVersion = value; }
        }

        /// <summary>
        /// 最近起動した目次分割ファイルパターン
        /// </summary>
        public List<string> RecentTOCPatterns
        {
            get { return _recentTOCPatterns; }
            set { _recentTOCPatterns = value; }
        }

        /// <summary>
        /// 最近起動したPDFファイル
        /// </summary>
        public List<string> RecentFiles
        {
            get { return _recentFiles; }
            set { _recentFiles = value; }
        }

        /// <summary>
        /// 最近使用した目次分割ファイルパターンを追加
        /// </summary>
        /// <param name="text"></param>
        public static void AddRecentTOCPattern(string text)
        {
            if (string.IsNullOrEmpty(text)) { return; }

            AddRecentText(ref Instance._recentTOCPatterns, text, MAX_RECENT_TOC_PATTERN);
        }

        /// <summary>
        /// 最近起動したPDFファイルを追加
        /// </summary>
        /// <param name="text"></param>
        public static void AddRecentFile(string text)
        {
            if (string.IsNullOrEmpty(text)) { return; }

            AddRecentText(ref Instance._recentFiles, text, MAX_RECENT_FILE);
        }

        /// <summary>
        /// シリアライズ対象から除外
        /// </summary>
        [XmlIgnore]
        public static Settings Instance
        {
            get
            {
                // Created on first access, so the Add methods and Save work even when Load found
                // no file.
                if (_instance == null)
                {
                    _instance = new Settings();
                }

                return _instance;
            }
            set
            {
                _instance = value;
            }
        }

        /// <summary>
        /// 設定値を読み込む
        /// </summary>
        public static void Load()
        {
            // Application.StartupPath is the executable's folder, so the file location does not
            // depend on the current directory.
            var filePath = Path.Combine(Application.StartupPath, SETTING_FILE_NAME);

            //設定ファイルが無ければ何もしない
            //プロパティのデフォルト値が使用される
            if (!File.Exists(filePath))
            {
                return;
            }

            using (FileStream stream = FileUtility.GetFileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.Read, true, 100))
            {
                XmlSerializer xs = new XmlSerializer(typeof(Settings));

                // Replaces the whole instance; if the XML cannot be read, Deserialize throws
                // InvalidOperationException and the previous Instance stays.
                Instance = (Settings)xs.Deserialize(stream);
            }
        }

        /// <summary>
        /// 設定値を保存する
        /// </summary>
        public static void Save()
        {
            // The saved version is always the running application's, overwriting any value read by
            // Load.
            Instance._productVersion = Application.ProductVersion;

            var filePath = Path.Combine(Application.StartupPath, SETTING_FILE_NAME);

            // FileMode.Create truncates an existing file, and FileShare.None keeps other handles
            // out while writing.
            using (FileStream stream = FileUtility.GetFileStream(filePath, FileMode.Create, FileAccess.Write, FileShare.None, true, 100))
            {
                XmlSerializer xs = new XmlSerializer(typeof(Settings));

                xs.Serialize(stream, Instance);
            }
        }

        /// <summary>
        /// 最近起動したファイルの情報に追加
        /// </summary>
        /// <param name="recentTexts"></param>
        /// <param name="length"></param>
        private static void AddRecentText(ref List<string> recentTexts, string text, int length)
        {
            if (string.IsNullOrEmpty(text))
            {
                return;
            }

            //重複したら削除
            recentTexts.Remove(text);

            //一覧の先頭に追加
            recentTexts.Insert(0, text);

            //先頭から指定数を超えた箇所から末尾まで削除
            while (recentTexts.Count > length)
            {
                // Trims from the end, where the oldest entries sit: with a limit of 10 and 10
                // entries, a new text makes 11 and the last one is dropped, while re-adding "b" to
                // ["a","b","c"] only moves it to the front, giving ["b","a","c"].
                recentTexts.RemoveAt(recentTexts.Count - 1);
            }
        }
    }
}
