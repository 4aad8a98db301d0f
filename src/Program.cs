using System;
using System.Windows.Forms;

namespace PDFIndexJoin
{
    internal static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイント
        /// </summary>
        /// <param name="args">関連付けから渡される結合設定ファイル(.pijset)のパス</param>
        [STAThread]
        private static void Main(string[] args)
        {
            // Settings are loaded before the form is created and saved only after Application.Run
            // returns, when the main form has closed.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            Settings.Load();

            Application.Run(new MainForm(args.Length > 0 ? args[0] : null));

            Settings.Save();
        }
    }
}
