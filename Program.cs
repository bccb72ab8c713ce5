/*
 * Runs the exam selection window as the main form on an STA thread; Application.Run blocks until
 * that window closes, and only then are the settings written.
 */
using System;
using System.Windows.Forms;
using Hippo.Properties;

namespace Hippo
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FormHippoExaminer());

            // 各ウィンドウの位置と状態を次回の起動に引き継ぐ
            Settings.Default.Save();
        }
    }
}
