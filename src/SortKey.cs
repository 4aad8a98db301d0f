namespace PDFIndexJoin
{
    /// <summary>
    /// 並び替えキー定義
    /// </summary>
    public class SortKey
    {
        /// <summary>
        /// 並び替えカラム名
        /// </summary>
        public string ColumnName { get; }

        /// <summary>
        /// 昇順なら true
        /// falseなら降順
        /// </summary>
        public bool Ascending { get; }

        /// <summary>
        /// ColumnName must match a column name in the grid, since rows are looked up by it with
        /// Cells[name]; the key is immutable after construction.
        /// </summary>
        public SortKey(string columnName, bool ascending = true)
        {
            this.ColumnName = columnName;
            this.Ascending = ascending;
        }
    }
}
