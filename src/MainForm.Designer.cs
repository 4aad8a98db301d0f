namespace PDFIndexJoin
{
    partial class MainForm
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.recentFilesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.associateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tocPatternLabel = new System.Windows.Forms.Label();
            this.tocPatternComboBox = new System.Windows.Forms.ComboBox();
            this.tocFormatPrefixLabel = new System.Windows.Forms.Label();
            this.tocFormatPrefixTextBox = new System.Windows.Forms.TextBox();
            this.tocFormatSeparatorLabel = new System.Windows.Forms.Label();
            this.tocFormatSeparatorTextBox = new System.Windows.Forms.TextBox();
            this.tocFormatSuffixLabel = new System.Windows.Forms.Label();
            this.tocFormatSuffixTextBox = new System.Windows.Forms.TextBox();
            this.fileTypeLabel = new System.Windows.Forms.Label();
            this.fileTypeComboBox = new System.Windows.Forms.ComboBox();
            this.resizeTypeLabel = new System.Windows.Forms.Label();
            this.resizeTypeComboBox = new System.Windows.Forms.ComboBox();
            this.convertNarrowCheckBox = new System.Windows.Forms.CheckBox();
            this.convertUpperCheckBox = new System.Windows.Forms.CheckBox();
            this.convertLowerCheckBox = new System.Windows.Forms.CheckBox();
            this.trimEndCheckBox = new System.Windows.Forms.CheckBox();
            this.outputPDFCheckBox = new System.Windows.Forms.CheckBox();
            this.includingHeaderCheckBox = new System.Windows.Forms.CheckBox();
            this.includingFooterCheckBox = new System.Windows.Forms.CheckBox();
            this.fileDataGridView = new System.Windows.Forms.DataGridView();
            this.fileNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.folderColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.encodingColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.addButton = new System.Windows.Forms.Button();
            this.convertButton = new System.Windows.Forms.Button();
            this.menuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fileDataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.toolToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(640, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openToolStripMenuItem,
            this.saveAsToolStripMenuItem,
            this.recentFilesToolStripMenuItem,
            this.toolStripSeparator1,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(67, 20);
            this.fileToolStripMenuItem.Text = "ファイル(&F)";
            this.fileToolStripMenuItem.DropDownOpening += new System.EventHandler(this.fileToolStripMenuItem_DropDownOpening);
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.openToolStripMenuItem.Text = "開く(&O)...";
            this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
            // 
            // saveAsToolStripMenuItem
            // 
            this.saveAsToolStripMenuItem.Name = "saveAsToolStripMenuItem";
            this.saveAsToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.saveAsToolStripMenuItem.Text = "名前を付けて保存(&A)...";
            this.saveAsToolStripMenuItem.Click += new System.EventHandler(this.saveAsToolStripMenuItem_Click);
            // 
            // recentFilesToolStripMenuItem
            // 
            this.recentFilesToolStripMenuItem.Name = "recentFilesToolStripMenuItem";
            this.recentFilesToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.recentFilesToolStripMenuItem.Text = "最近使用したファイル(&R)";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(217, 6);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.exitToolStripMenuItem.Text = "終了(&X)";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // toolToolStripMenuItem
            // 
            this.toolToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.associateToolStripMenuItem});
            this.toolToolStripMenuItem.Name = "toolToolStripMenuItem";
            this.toolToolStripMenuItem.Size = new System.Drawing.Size(60, 20);
            this.toolToolStripMenuItem.Text = "ツール(&T)";
            this.toolToolStripMenuItem.DropDownOpening += new System.EventHandler(this.toolToolStripMenuItem_DropDownOpening);
            // 
            // associateToolStripMenuItem
            // 
            this.associateToolStripMenuItem.Name = "associateToolStripMenuItem";
            this.associateToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.associateToolStripMenuItem.Text = "結合設定ファイル(.pijset)を関連付ける(&A)";
            this.associateToolStripMenuItem.Click += new System.EventHandler(this.associateToolStripMenuItem_Click);
            // 
            // tocPatternLabel
            // 
            this.tocPatternLabel.AutoSize = true;
            this.tocPatternLabel.Location = new System.Drawing.Point(12, 38);
            this.tocPatternLabel.Name = "tocPatternLabel";
            this.tocPatternLabel.Size = new System.Drawing.Size(101, 12);
            this.tocPatternLabel.TabIndex = 1;
            this.tocPatternLabel.Text = "目次分割パターン";
            // 
            // tocPatternComboBox
            // 
            this.tocPatternComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tocPatternComboBox.FormattingEnabled = true;
            this.tocPatternComboBox.Location = new System.Drawing.Point(130, 35);
            this.tocPatternComboBox.Name = "tocPatternComboBox";
            this.tocPatternComboBox.Size = new System.Drawing.Size(498, 20);
            this.tocPatternComboBox.TabIndex = 2;
            // 
            // tocFormatPrefixLabel
            // 
            this.tocFormatPrefixLabel.AutoSize = true;
            this.tocFormatPrefixLabel.Location = new System.Drawing.Point(12, 65);
            this.tocFormatPrefixLabel.Name = "tocFormatPrefixLabel";
            this.tocFormatPrefixLabel.Size = new System.Drawing.Size(77, 12);
            this.tocFormatPrefixLabel.TabIndex = 3;
            this.tocFormatPrefixLabel.Text = "目次書式 前";
            // 
            // tocFormatPrefixTextBox
            // 
            this.tocFormatPrefixTextBox.Location = new System.Drawing.Point(130, 62);
            this.tocFormatPrefixTextBox.Name = "tocFormatPrefixTextBox";
            this.tocFormatPrefixTextBox.Size = new System.Drawing.Size(100, 19);
            this.tocFormatPrefixTextBox.TabIndex = 4;
            // 
            // tocFormatSeparatorLabel
            // 
            this.tocFormatSeparatorLabel.AutoSize = true;
            this.tocFormatSeparatorLabel.Location = new System.Drawing.Point(240, 65);
            this.tocFormatSeparatorLabel.Name = "tocFormatSeparatorLabel";
            this.tocFormatSeparatorLabel.Size = new System.Drawing.Size(41, 12);
            this.tocFormatSeparatorLabel.TabIndex = 5;
            this.tocFormatSeparatorLabel.Text = "区切り";
            // 
            // tocFormatSeparatorTextBox
            // 
            this.tocFormatSeparatorTextBox.Location = new System.Drawing.Point(300, 62);
            this.tocFormatSeparatorTextBox.Name = "tocFormatSeparatorTextBox";
            this.tocFormatSeparatorTextBox.Size = new System.Drawing.Size(100, 19);
            this.tocFormatSeparatorTextBox.TabIndex = 6;
            // 
            // tocFormatSuffixLabel
            // 
            this.tocFormatSuffixLabel.AutoSize = true;
            this.tocFormatSuffixLabel.Location = new System.Drawing.Point(410, 65);
            this.tocFormatSuffixLabel.Name = "tocFormatSuffixLabel";
            this.tocFormatSuffixLabel.Size = new System.Drawing.Size(17, 12);
            this.tocFormatSuffixLabel.TabIndex = 7;
            this.tocFormatSuffixLabel.Text = "後";
            // 
            // tocFormatSuffixTextBox
            // 
            this.tocFormatSuffixTextBox.Location = new System.Drawing.Point(440, 62);
            this.tocFormatSuffixTextBox.Name = "tocFormatSuffixTextBox";
            this.tocFormatSuffixTextBox.Size = new System.Drawing.Size(100, 19);
            this.tocFormatSuffixTextBox.TabIndex = 8;
            // 
            // fileTypeLabel
            // 
            this.fileTypeLabel.AutoSize = true;
            this.fileTypeLabel.Location = new System.Drawing.Point(12, 92);
            this.fileTypeLabel.Name = "fileTypeLabel";
            this.fileTypeLabel.Size = new System.Drawing.Size(77, 12);
            this.fileTypeLabel.TabIndex = 9;
            this.fileTypeLabel.Text = "ファイル種類";
            // 
            // fileTypeComboBox
            // 
            this.fileTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fileTypeComboBox.FormattingEnabled = true;
            this.fileTypeComboBox.Location = new System.Drawing.Point(130, 89);
            this.fileTypeComboBox.Name = "fileTypeComboBox";
            this.fileTypeComboBox.Size = new System.Drawing.Size(100, 20);
            this.fileTypeComboBox.TabIndex = 10;
            // 
            // resizeTypeLabel
            // 
            this.resizeTypeLabel.AutoSize = true;
            this.resizeTypeLabel.Location = new System.Drawing.Point(240, 92);
            this.resizeTypeLabel.Name = "resizeTypeLabel";
            this.resizeTypeLabel.Size = new System.Drawing.Size(53, 12);
            this.resizeTypeLabel.TabIndex = 11;
            this.resizeTypeLabel.Text = "リサイズ";
            // 
            // resizeTypeComboBox
            // 
            this.resizeTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.resizeTypeComboBox.FormattingEnabled = true;
            this.resizeTypeComboBox.Location = new System.Drawing.Point(300, 89);
            this.resizeTypeComboBox.Name = "resizeTypeComboBox";
            this.resizeTypeComboBox.Size = new System.Drawing.Size(100, 20);
            this.resizeTypeComboBox.TabIndex = 12;
            // 
            // convertNarrowCheckBox
            // 
            this.convertNarrowCheckBox.AutoSize = true;
            this.convertNarrowCheckBox.Location = new System.Drawing.Point(14, 119);
            this.convertNarrowCheckBox.Name = "convertNarrowCheckBox";
            this.convertNarrowCheckBox.Size = new System.Drawing.Size(108, 16);
            this.convertNarrowCheckBox.TabIndex = 13;
            this.convertNarrowCheckBox.Text = "半角に変換";
            this.convertNarrowCheckBox.UseVisualStyleBackColor = true;
            // 
            // convertUpperCheckBox
            // 
            this.convertUpperCheckBox.AutoSize = true;
            this.convertUpperCheckBox.Location = new System.Drawing.Point(170, 119);
            this.convertUpperCheckBox.Name = "convertUpperCheckBox";
            this.convertUpperCheckBox.Size = new System.Drawing.Size(108, 16);
            this.convertUpperCheckBox.TabIndex = 14;
            this.convertUpperCheckBox.Text = "大文字に変換";
            this.convertUpperCheckBox.UseVisualStyleBackColor = true;
            // 
            // convertLowerCheckBox
            // 
            this.convertLowerCheckBox.AutoSize = true;
            this.convertLowerCheckBox.Location = new System.Drawing.Point(326, 119);
            this.convertLowerCheckBox.Name = "convertLowerCheckBox";
            this.convertLowerCheckBox.Size = new System.Drawing.Size(108, 16);
            this.convertLowerCheckBox.TabIndex = 15;
            this.convertLowerCheckBox.Text = "小文字に変換";
            this.convertLowerCheckBox.UseVisualStyleBackColor = true;
            // 
            // trimEndCheckBox
            // 
            this.trimEndCheckBox.AutoSize = true;
            this.trimEndCheckBox.Location = new System.Drawing.Point(482, 119);
            this.trimEndCheckBox.Name = "trimEndCheckBox";
            this.trimEndCheckBox.Size = new System.Drawing.Size(120, 16);
            this.trimEndCheckBox.TabIndex = 16;
            this.trimEndCheckBox.Text = "末尾の空白を削除";
            this.trimEndCheckBox.UseVisualStyleBackColor = true;
            // 
            // outputPDFCheckBox
            // 
            this.outputPDFCheckBox.AutoSize = true;
            this.outputPDFCheckBox.Location = new System.Drawing.Point(14, 144);
            this.outputPDFCheckBox.Name = "outputPDFCheckBox";
            this.outputPDFCheckBox.Size = new System.Drawing.Size(108, 16);
            this.outputPDFCheckBox.TabIndex = 17;
            this.outputPDFCheckBox.Text = "PDFを出力";
            this.outputPDFCheckBox.UseVisualStyleBackColor = true;
            // 
            // includingHeaderCheckBox
            // 
            this.includingHeaderCheckBox.AutoSize = true;
            this.includingHeaderCheckBox.Location = new System.Drawing.Point(170, 144);
            this.includingHeaderCheckBox.Name = "includingHeaderCheckBox";
            this.includingHeaderCheckBox.Size = new System.Drawing.Size(108, 16);
            this.includingHeaderCheckBox.TabIndex = 18;
            this.includingHeaderCheckBox.Text = "ヘッダーを含める";
            this.includingHeaderCheckBox.UseVisualStyleBackColor = true;
            // 
            // includingFooterCheckBox
            // 
            this.includingFooterCheckBox.AutoSize = true;
            this.includingFooterCheckBox.Location = new System.Drawing.Point(326, 144);
            this.includingFooterCheckBox.Name = "includingFooterCheckBox";
            this.includingFooterCheckBox.Size = new System.Drawing.Size(108, 16);
            this.includingFooterCheckBox.TabIndex = 19;
            this.includingFooterCheckBox.Text = "フッターを含める";
            this.includingFooterCheckBox.UseVisualStyleBackColor = true;
            // 
            // fileDataGridView
            // 
            this.fileDataGridView.AllowUserToAddRows = false;
            this.fileDataGridView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fileDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.fileDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.fileNameColumn,
            this.folderColumn,
            this.encodingColumn});
            this.fileDataGridView.Location = new System.Drawing.Point(12, 170);
            this.fileDataGridView.Name = "fileDataGridView";
            this.fileDataGridView.RowTemplate.Height = 21;
            this.fileDataGridView.Size = new System.Drawing.Size(616, 260);
            this.fileDataGridView.TabIndex = 20;
            this.fileDataGridView.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.fileDataGridView_ColumnHeaderMouseClick);
            // 
            // fileNameColumn
            // 
            this.fileNameColumn.HeaderText = "ファイル名";
            this.fileNameColumn.Name = "FileName";
            this.fileNameColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.fileNameColumn.Width = 200;
            // 
            // folderColumn
            // 
            this.folderColumn.HeaderText = "フォルダ";
            this.folderColumn.Name = "Folder";
            this.folderColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.folderColumn.Width = 280;
            // 
            // encodingColumn
            // 
            this.encodingColumn.HeaderText = "文字コード";
            this.encodingColumn.Name = "Encoding";
            this.encodingColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.encodingColumn.Width = 90;
            // 
            // addButton
            // 
            this.addButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.addButton.Location = new System.Drawing.Point(12, 440);
            this.addButton.Name = "addButton";
            this.addButton.Size = new System.Drawing.Size(90, 28);
            this.addButton.TabIndex = 21;
            this.addButton.Text = "追加...";
            this.addButton.UseVisualStyleBackColor = true;
            this.addButton.Click += new System.EventHandler(this.addButton_Click);
            // 
            // convertButton
            // 
            this.convertButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.convertButton.Location = new System.Drawing.Point(108, 440);
            this.convertButton.Name = "convertButton";
            this.convertButton.Size = new System.Drawing.Size(90, 28);
            this.convertButton.TabIndex = 22;
            this.convertButton.Text = "PDF変換";
            this.convertButton.UseVisualStyleBackColor = true;
            this.convertButton.Click += new System.EventHandler(this.convertButton_Click);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.Controls.Add(this.convertButton);
            this.Controls.Add(this.addButton);
            this.Controls.Add(this.fileDataGridView);
            this.Controls.Add(this.includingFooterCheckBox);
            this.Controls.Add(this.includingHeaderCheckBox);
            this.Controls.Add(this.outputPDFCheckBox);
            this.Controls.Add(this.trimEndCheckBox);
            this.Controls.Add(this.convertLowerCheckBox);
            this.Controls.Add(this.convertUpperCheckBox);
            this.Controls.Add(this.convertNarrowCheckBox);
            this.Controls.Add(this.resizeTypeComboBox);
            this.Controls.Add(this.resizeTypeLabel);
            this.Controls.Add(this.fileTypeComboBox);
            this.Controls.Add(this.fileTypeLabel);
            this.Controls.Add(this.tocFormatSuffixTextBox);
            this.Controls.Add(this.tocFormatSuffixLabel);
            this.Controls.Add(this.tocFormatSeparatorTextBox);
            this.Controls.Add(this.tocFormatSeparatorLabel);
            this.Controls.Add(this.tocFormatPrefixTextBox);
            this.Controls.Add(this.tocFormatPrefixLabel);
            this.Controls.Add(this.tocPatternComboBox);
            this.Controls.Add(this.tocPatternLabel);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "MainForm";
            this.Text = "MainForm";
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fileDataGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveAsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem recentFilesToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem associateToolStripMenuItem;
        private System.Windows.Forms.Label tocPatternLabel;
        private System.Windows.Forms.ComboBox tocPatternComboBox;
        private System.Windows.Forms.Label tocFormatPrefixLabel;
        private System.Windows.Forms.TextBox tocFormatPrefixTextBox;
        private System.Windows.Forms.Label tocFormatSeparatorLabel;
        private System.Windows.Forms.TextBox tocFormatSeparatorTextBox;
        private System.Windows.Forms.Label tocFormatSuffixLabel;
        private System.Windows.Forms.TextBox tocFormatSuffixTextBox;
        private System.Windows.Forms.Label fileTypeLabel;
        private System.Windows.Forms.ComboBox fileTypeComboBox;
        private System.Windows.Forms.Label resizeTypeLabel;
        private System.Windows.Forms.ComboBox resizeTypeComboBox;
        private System.Windows.Forms.CheckBox convertNarrowCheckBox;
        private System.Windows.Forms.CheckBox convertUpperCheckBox;
        private System.Windows.Forms.CheckBox convertLowerCheckBox;
        private System.Windows.Forms.CheckBox trimEndCheckBox;
        private System.Windows.Forms.CheckBox outputPDFCheckBox;
        private System.Windows.Forms.CheckBox includingHeaderCheckBox;
        private System.Windows.Forms.CheckBox includingFooterCheckBox;
        private System.Windows.Forms.DataGridView fileDataGridView;
        private System.Windows.Forms.DataGridViewTextBoxColumn fileNameColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn folderColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn encodingColumn;
        private System.Windows.Forms.Button addButton;
        private System.Windows.Forms.Button convertButton;
    }
}
