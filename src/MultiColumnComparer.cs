using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace PDFIndexJoin
{
    /// <summary>
    /// データグリットビューを複数カラムで並び替え可能にするクラス
    /// </summary>
    public class MultiColumnComparer : IComparer
    {
        /// <summary>
        /// 並び替えカラムリスト
        /// </summary>
        private readonly List<SortKey> _keys;

        /// <summary>
        /// 指定した複数カラムで並び替えを行う
        /// </summary>
        /// <param name="keys"></param>
        public MultiColumnComparer(params SortKey[] keys)
        {
            // Copies the keys, so later changes to the passed array do not change the sort order;
            // earlier keys take priority over later ones.
            this._keys = new List<SortKey>(keys);
        }

        /// <summary>
        /// 比較
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public int Compare(object x, object y)
        {
            // Throws InvalidCastException if the items are not DataGridViewRow, so this comparer
            // only fits DataGridView.Sort(IComparer).
            var rowA = (DataGridViewRow)x;
            var rowB = (DataGridViewRow)y;

            // 並び替えキー毎に比較していく
            foreach (SortKey key in _keys)
            {
                // 指定カラムのセルの値を比較する
                object vx = rowA.Cells[key.ColumnName].Value;
                object vy = rowB.Cells[key.ColumnName].Value;

                int result = CompareValue(vx, vy);

                // 降順ならば符号を変える
                if (!key.Ascending)
                {
                    // Negating keeps ties at zero, so a descending key still falls through to the
                    // next key.
                    result = -result;
                }

                // キーの比較結果が同じでなければ行の比較結果を返す
                if (result != 0)
                {
                    return result;
                }
            }

            // すべてのキーにおいて同じであれば、行も同じということ
            return 0;
        }

        /// <summary>
        /// ２つの値を比較
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns>x > y なら正の値、 x < y なら負の値、x == y なら 0</returns>
        static int CompareValue(object x, object y)
        {
            // Reference equality catches two nulls and the same boxed object before the null
            // checks run.
            if (x == y)
            {
                return 0;
            }

            // A null cell sorts before any value in ascending order and after it in descending
            // order.
            if (x == null)
            {
                return -1;
            }

            if (y == null)
            {
                return 1;
            }

            // Values of different types, or types without IComparable, make Comparer.Default throw
            // ArgumentException during the sort.
            return Comparer.Default.Compare(x, y);
        }
    }
}
