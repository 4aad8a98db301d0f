/*
 * Keeps one join setting in the form's controls and a list of input files in the grid.
 * ShowSettings copies a JoinSettings into the controls, and SaveSettings builds a new one from
 * them, so the two must change together. The resize combo box has "なし" at index 0, so combo index
 * i+1 maps to PageSizes[i]; ShowSettings and convertButton_Click both rely on that offset, e.g.
 * "B4" is found at 3 and shown at 4, and an unknown name gives -1 and shows "なし". AddFile fills
 * the grid and the recent-file list, and conversion reads rows back by column Name. _sortColumn
 * and _sortAscending carry the sort state from one header click to the next.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace PDFIndexJoin
{
    /// <summary>
    /// メイン画面
    /// </summary>
    public partial class MainForm : Form
    {
        /// <summary>
        /// リサイズ先のページサイズ一覧
        /// </summary>
        private static readonly PageSize[] PageSizes =
        {
            new PageSize { Name = "A3", Width = 297, Height = 420 },
            new PageSize { Name = "A4", Width = 210, Height = 297 },
            new PageSize { Name = "A5", Width = 148, Height = 210 },
            new PageSize { Name = "B4", Width = 257, Height = 364 },
            new PageSize { Name = "B5", Width = 182, Height = 257 },
        };

        /// <summary>
        /// リサイズしない場合の表示
        /// </summary>
        private const string NO_RESIZE = "なし";

        /// <summary>
        /// 最後に並び替えたカラム
        /// </summary>
        private DataGridViewColumn _sortColumn = null;

        /// <summary>
        /// 最後の並び替えが昇順なら true
        /// </summary>
        private bool _sortAscending = true;

        /// <param name="settingsPath">起動時に開く結合設定ファイル。なければ null</param>
        public MainForm(string settingsPath)
        {
            // Every control is created here, so this must run before any line below touches one.
            InitializeComponent();

            this.Text = Application.ProductName;

            // ShowSettings uses the FileType value cast to int as the index into this list, so the
            // two line up only while the enum values run 0, 1, 2… in list order.
            fileTypeComboBox.Items.AddRange(Enum.GetValues(typeof(FileType)).Cast<Enum>().Select(t => t.GetDescription()).ToArray());
            // "なし" goes in before the page sizes, which gives the offset-by-one mapping used by
            // ShowSettings and convertButton_Click.
            resizeTypeComboBox.Items.Add(NO_RESIZE);
            resizeTypeComboBox.Items.AddRange(PageSizes.Select(p => p.Name).ToArray());
            // Items are filled before ShowSettings runs, because it sets SelectedIndex on the
            // combo boxes and needs their items to exist.
            RefreshTOCPatterns();

            // 既定値を画面に表示してから、指定があれば設定ファイルを開く
            ShowSettings(new JoinSettings());
            if (settingsPath != null)
            {
                OpenSettings(settingsPath);
            }
        }

        /// <summary>
        /// 結合設定ファイルを開いて画面に表示する
        /// </summary>
        /// <param name="path">結合設定ファイルのパス</param>
        internal void OpenSettings(string path)
        {
            // ShowSettings overwrites every control, so nothing from the previous settings stays
            // on screen.
            ShowSettings(JoinSettings.Load(path));
        }

        /// <summary>
        /// 画面の内容を結合設定ファイルに保存する
        /// </summary>
        /// <param name="path">結合設定ファイルのパス</param>
        internal void SaveSettings(string path)
        {
            // For a read-only target it shows a message and returns, so nothing is written and the
            // recent pattern list is not updated.
            if (FileUtility.IsReadOnly(path))
            {
                FileUtility.AccessErrorMessage(path);
                return;
            }

            // FileType and ResizeType are stored as their display text (the description and the
            // page size name), and ShowSettings maps that text back to indexes.
            var settings = new JoinSettings
            {
                TOCPattern = tocPatternComboBox.Text,
                TOCFormatPrefix = tocFormatPrefixTextBox.Text,
                TOCFormatSeparator = tocFormatSeparatorTextBox.Text,
                TOCFormatSuffix = tocFormatSuffixTextBox.Text,
                ConvertNarrow = convertNarrowCheckBox.Checked,
                ConvertUpper = convertUpperCheckBox.Checked,
                ConvertLower = convertLowerCheckBox.Checked,
                FileType = fileTypeComboBox.Text,
                ResizeType = resizeTypeComboBox.Text,
                OutputPDF = outputPDFCheckBox.Checked,
                IncludingHeader = includingHeaderCheckBox.Checked,
                IncludingFooter = includingFooterCheckBox.Checked,
                TrimEnd = trimEndCheckBox.Checked,
            };
            settings.Save(path);

            // The saved pattern joins the recent list, and the combo box is rebuilt from it while
            // keeping the pattern currently typed.
            Settings.AddRecentTOCPattern(settings.TOCPattern);
            RefreshTOCPatterns();
        }

        /// <summary>
        /// 結合設定を画面に表示する
        /// </summary>
        private void ShowSettings(JoinSettings settings)
        {
            tocPatternComboBox.Text = settings.TOCPattern;
            tocFormatPrefixTextBox.Text = settings.TOCFormatPrefix;
            tocFormatSeparatorTextBox.Text = settings.TOCFormatSeparator;
            tocFormatSuffixTextBox.Text = settings.TOCFormatSuffix;
            convertNarrowCheckBox.Checked = settings.ConvertNarrow;
            convertUpperCheckBox.Checked = settings.ConvertUpper;
            convertLowerCheckBox.Checked = settings.ConvertLower;
            // GetValueFromDescription turns the stored text back into a FileType, and its int
            // value is used directly as the list index.
            fileTypeComboBox.SelectedIndex = (int)EnumExtensions.GetValueFromDescription<FileType>(settings.FileType);
            // 一覧にないページサイズは「なし」
            resizeTypeComboBox.SelectedIndex = Array.FindIndex(PageSizes, p => p.Name == settings.ResizeType) + 1;
            outputPDFCheckBox.Checked = settings.OutputPDF;
            includingHeaderCheckBox.Checked = settings.IncludingHeader;
            includingFooterCheckBox.Checked = settings.IncludingFooter;
            trimEndCheckBox.Checked = settings.TrimEnd;
        }

        /// <summary>
        /// 最近使用した目次分割ファイルパターンを一覧に表示する
        /// </summary>
        private void RefreshTOCPatterns()
        {
            // The typed text is saved and restored around the item rebuild, so a refresh does not
            // replace what the user entered.
            var text = tocPatternComboBox.Text;
            tocPatternComboBox.Items.Clear();
            tocPatternComboBox.Items.AddRange(Settings.Instance.RecentTOCPatterns.ToArray());
            tocPatternComboBox.Text = text;
        }

        /// <summary>
        /// ファイル一覧に追加する
        /// </summary>
        /// <param name="path">ファイルのフルパス</param>
        private void AddFile(string path)
        {
            // Encoding is only detected for ".txt", compared without case so "A.TXT" also matches;
            // PDF and TIFF rows get an empty encoding cell.
            var encoding = string.Equals(Path.GetExtension(path), ".txt", StringComparison.OrdinalIgnoreCase)
                ? FileUtility.DetectEncoding(path).WebName : "";
            // Cells follow the column order FileName, Folder, Encoding; convertButton_Click
            // rebuilds the full path from the Folder and FileName cells.
            fileDataGridView.Rows.Add(Path.GetFileName(path), Path.GetDirectoryName(path), encoding);

            // Every added file goes into the recent list, including PDFs produced by conversion.
            Settings.AddRecentFile(path);
        }

        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (var dialog = new OpenFileDialog())
            {
                dialog.Filter = SettingsFileFilter();
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    OpenSettings(dialog.FileName);
                }
            }
        }

        private void saveAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (var dialog = new SaveFileDialog())
            {
                dialog.Filter = SettingsFileFilter();
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    SaveSettings(dialog.FileName);
                }
            }
        }

        private static string SettingsFileFilter()
        {
            // Builds a dialog filter of the form "description (*ext)|*ext", which shows and
            // matches only files with the settings extension.
            return string.Format("{0} (*{1})|*{1}", JoinSettings.FILE_DESCRIPTION, JoinSettings.FILE_EXTENSION);
        }

        private void fileToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            // The submenu is rebuilt each time the File menu opens, so it shows files added since
            // the last opening; it is disabled when the list is empty.
            recentFilesToolStripMenuItem.DropDownItems.Clear();
            recentFilesToolStripMenuItem.Enabled = Settings.Instance.RecentFiles.Count > 0;
            foreach (var path in Settings.Instance.RecentFiles)
            {
                // Each item captures its own path, and clicking it adds that file to the grid
                // again.
                recentFilesToolStripMenuItem.DropDownItems.Add(path, null, (s, a) => AddFile(path));
            }
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void toolToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            // The check mark is read fresh from the association state each time the menu opens.
            associateToolStripMenuItem.Checked = FileUtility.IsAssociated(JoinSettings.FILE_EXTENSION, JoinSettings.FILE_TYPE);
        }

        private void associateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Toggles the association: a registered extension is removed, otherwise it is
            // registered.
            if (FileUtility.IsAssociated(JoinSettings.FILE_EXTENSION, JoinSettings.FILE_TYPE))
            {
                FileUtility.ExtensionDisconnect(JoinSettings.FILE_EXTENSION, JoinSettings.FILE_TYPE);
            }
            else
            {
                // The executable path and "%1" are each quoted so paths containing spaces stay
                // single command-line arguments.
                FileUtility.ExtensionConnect(JoinSettings.FILE_EXTENSION, "\"" + Application.ExecutablePath + "\" \"%1\"",
                    JoinSettings.FILE_TYPE, JoinSettings.FILE_DESCRIPTION, "open", "開く", Application.ExecutablePath, 0);
            }
        }

        private void addButton_Click(object sender, EventArgs e)
        {
            using (var dialog = new OpenFileDialog())
            {
                dialog.Multiselect = true;
                dialog.Filter = "PDF・TIFF・テキスト (*.pdf;*.tif;*.tiff;*.txt)|*.pdf;*.tif;*.tiff;*.txt";
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    foreach (var path in dialog.FileNames)
                    {
                        AddFile(path);
                    }
                }
            }
        }

        private void convertButton_Click(object sender, EventArgs e)
        {
            // 選択中のページサイズ。「なし」ならリサイズしない
            int sizeIndex = resizeTypeComboBox.SelectedIndex - 1;
            // For example, A4 sits at combo index 2, so sizeIndex is 1 and PageSizes[1] gives 210
            // by 297; "なし" gives -1 and an empty PageSize.
            var size = sizeIndex >= 0 ? PageSizes[sizeIndex] : new PageSize();

            // TIFF paths are collected first, so rows that AddFile appends during conversion are
            // not part of the pass over the grid.
            var tiffFiles = new List<string>();
            foreach (DataGridViewRow row in fileDataGridView.Rows)
            {
                var path = Path.Combine((string)row.Cells["Folder"].Value, (string)row.Cells["FileName"].Value);
                // Lowercased so ".TIF" and ".Tiff" match as well.
                var extension = Path.GetExtension(path).ToLowerInvariant();
                if (extension == ".tif" || extension == ".tiff")
                {
                    tiffFiles.Add(path);
                }
            }

            foreach (var path in tiffFiles)
            {
                // The PDF is written beside the source with the extension swapped, e.g. scan.tif
                // becomes scan.pdf in the same folder.
                var pdfPath = Path.ChangeExtension(path, ".pdf");
                // Resizing is requested only when a page size is selected; otherwise the empty
                // PageSize's width and height are passed along with false.
                FileUtility.ConvertTiffToPdf(path, pdfPath, sizeIndex >= 0, size.Width, size.Height);
                AddFile(pdfPath);
            }
        }

        private void fileDataGridView_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            var column = fileDataGridView.Columns[e.ColumnIndex];

            // 同じカラムなら昇順・降順を切り替える
            _sortAscending = column != _sortColumn || !_sortAscending;
            // Stored after the direction is computed, because that comparison needs the previous
            // column; a new column starts ascending and each repeat click flips it.
            _sortColumn = column;

            // Rows that compare equal on the clicked column are then ordered by FileName.
            fileDataGridView.Sort(new MultiColumnComparer(new SortKey(column.Name, _sortAscending), new SortKey("FileName")));

            // The columns use programmatic sort mode, so every header glyph is cleared here before
            // the clicked one is set.
            foreach (DataGridViewColumn c in fileDataGridView.Columns)
            {
                c.HeaderCell.SortGlyphDirection = SortOrder.None;
            }
            column.HeaderCell.SortGlyphDirection = _sortAscending ? SortOrder.Ascending : SortOrder.Descending;
        }
    }
}
