/*
 * Starts the Windows Forms application once a named mutex shows no other instance is running, then
 * creates the AppController and hands it to the main window.
 */
#region Using Statements
using System;
using System.Windows.Forms;
using System.Threading;
using BaoZouSpider.Controllers;
#endregion

namespace BaoZouSpider
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            //singleton application
            using (Mutex mutex = new Mutex(false, "Global\\0DC9186-B3C0-42A3-BF44-34ED8ED3B447"))
            {
                // A timeout of 0 makes WaitOne return at once; false means another process already
                // holds the named mutex, so a message is shown and this instance exits.
                if (!mutex.WaitOne(0, false))
                {
                    MessageBox.Show("本程序已经运行了一个实例，无法再运行更多的实例。");
                    return;
                }

                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);

                AppController appController = new AppController();

                // Run blocks until the window closes, and keeping it inside the using block holds
                // the mutex for the program's whole lifetime.
                Application.Run(new Main(appController));
            }
        }
    }
}
